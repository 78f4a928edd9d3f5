namespace CustomVisualRows.Units
{
    public sealed class CustomVisualRows
    {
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
