namespace CustomVisualRows.Units
{
    public sealed class CustomVisualRows
    {
        /// <summary>
        /// The unit's initialization, run when the program starts its units: it hands Finalization to
        /// the finalize list, then registers the sum rows' frame.
        /// </summary>
        static CustomVisualRows()
        {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            Initialization();
        }

        public static void Finalization()
        {
            // The category and id pair must match the one passed to RegisterFrame, or the frame
            // stays registered.
            RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.CalculationSumRow, TVisualSumRow.VisualSumRowId);
        }

        public static void Initialization()
        {
            // Registers the shared frame instance for sum rows under the calculation-sum category.
            RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.CalculationSumRow, TVisualSumRow.VisualSumRowId, VisualSumRowFrameUnit.TVisualSumRowFrame.VisualSumRowFrameInstance);
        }
    }
}
