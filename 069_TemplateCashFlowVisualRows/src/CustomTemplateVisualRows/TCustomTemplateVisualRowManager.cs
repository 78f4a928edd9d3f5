/*
 * An abstract visual row manager over a template data row manager, starting with ShowValues off.
 * It finds the current row by broadcasting a vrmcGetCurrentRow notification that carries a
 * temporary container row for observers to fill in.
 */
using System.Runtime.InteropServices;
using CustomVisualRows;
using CustomTemplateRows;
using RowUnit;

namespace CustomTemplateVisualRows
{
    public abstract class TCustomTemplateVisualRowManager : TCustomVisualRowManager
    {                               
        public TCustomTemplateVisualRowManager([In] CustomTemplateRows.TCustomTemplateDataRowManager aDataRowManager)
        {
            Init(aDataRowManager);
            ShowValues = false;      
        }

        public CustomVisualRows.TCustomVisualRow GetCurrentRow()
        {
            // The container is a throwaway row with no manager, used only to carry SelectedRow
            // back from the observers.
            TSelectedRowContainer LContainer = new TSelectedRowContainer(null, true);
            try
            {
                NotifyObservers(CustomVisualRows.TVisualRowManagerCommand.vrmcGetCurrentRow, LContainer);
                // SelectedRow is read here before the finally block frees the container; it stays
                // null if no observer sets it.
                return LContainer.SelectedRow;
            }
            finally
            {
                LContainer.Free();
            }
        }

        public class TSelectedRowContainer : CustomVisualRows.TCustomVisualRow
        {
            public CustomVisualRows.TCustomVisualRow SelectedRow;

            public override CustomVisualRows.TCustomVisualRowProxy CreateRowProxy()
            {
                return null;
            }

            public TSelectedRowContainer([In] TCustomVisualRowManager aRowmanager, [Optional, DefaultParameterValue(true)] bool aVisible) : base(aRowmanager, aVisible)
            {
            }
        }

    }
}
