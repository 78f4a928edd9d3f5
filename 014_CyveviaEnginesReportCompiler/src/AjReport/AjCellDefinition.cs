/*
 * Cell format that also carries a width in centimetres, fixed in the constructor, with top
 * vertical justification.
 */
namespace Cyvevia.Engines.ReportCompiler.AjReport 
{
    public class AjCellDefinition:AjCellFormat
    {
        public virtual double WidthCm
        {
            get
            {
                return widthCm;
            }
        }

        internal double widthCm;

        public AjCellDefinition(double w)
        {
            widthCm = w;
            verticalJustify = AjCellFormat.TOP_JUSTIFY;
        }
    }
}
