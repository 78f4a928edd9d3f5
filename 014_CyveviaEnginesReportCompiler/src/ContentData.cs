/*
 * Records four yes/no findings about a piece of content: whether a field, a field with data,
 * non-empty text or a sum field was seen. The flags start false, and the Found methods can only
 * set them. Concat merges another instance by OR, so the merged result reports true wherever any
 * merged part did.
 */
using System;

namespace Cyvevia.Engines.ReportCompiler
{
	class ContentData
	{
		bool fieldExist;
		bool valueInAnyField;
		bool textExist;
		bool containsSumField;

        internal virtual bool FieldExist
        {
            get
            {
                return fieldExist;
            }
        }


        internal virtual bool ValueInAnyField
        {
            get
            {
                return valueInAnyField;
            }
        }


        internal virtual bool TextExist
        {
            get
            {
                return textExist;
            }
        }


        /// <summary>
        /// This is the only flag with a setter, so it is the only one that can be cleared again.
        /// </summary>
        internal virtual bool ContainsSumField
        {
            get
            {
                return containsSumField;
            }
            set
            {
                containsSumField = value;
            }
        }


        public ContentData()
		{
			fieldExist = false;
			valueInAnyField = false;
			textExist = false;
			containsSumField = false;
		}

		internal virtual void FoundField()
		{
			fieldExist = true;
		}

		internal virtual void FoundFieldWithData()
		{
			valueInAnyField = true;
		}

		internal virtual void FoundText(String t)
		{
			textExist |= !t.Equals("");
		}

		internal virtual void Concat(ContentData fromData)
		{
			fieldExist |= fromData.fieldExist;
			valueInAnyField |= fromData.valueInAnyField;
			textExist |= fromData.textExist;
			containsSumField |= fromData.containsSumField;
		}

	}
}
