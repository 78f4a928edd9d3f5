/*
 * Base for named templates: holds a name given at construction, which can later be changed through
 * the virtual Name property.
 */
namespace Cyvevia.Engines.ReportCompiler.AjReport 
{
    public class AjBaseTemplate
    {
        private string name;

        public virtual string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public AjBaseTemplate(string name)
        {
            this.name = name;
        }
    }
}
