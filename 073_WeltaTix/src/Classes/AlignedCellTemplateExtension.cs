using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace WeltaTix.Classes
{
	/// <summary>
	/// Builds a cell template holding one TextBlock. Alignment is Right unless set otherwise.
	/// </summary>
	public class AlignedCellTemplateExtension : MarkupExtension
	{
		public HorizontalAlignment HorizontalAlignment { get; set; }

		public TextTrimming Trimming { get; set; }

		public object StyleKey { get; set; }

		public object Tag { get; set; }

		public Binding DisplayMemberBinding { get; set; }
		public Binding Foreground { get; set; }

		public AlignedCellTemplateExtension()
		{
			HorizontalAlignment = HorizontalAlignment.Right;
		}

		public AlignedCellTemplateExtension(HorizontalAlignment horizontalAlignment, Binding displayMemberBinding) : this()
		{
			HorizontalAlignment = horizontalAlignment;
			DisplayMemberBinding = displayMemberBinding;
		}

		/// <summary>
		/// When implemented by a derived class, this returns an object that is provided as the value of the target property for this markup extension.
		/// </summary>
		/// <returns>
		/// The object value to set on the property where the extension is applied.
		/// </returns>
		/// <param name="serviceProvider">Object that can provide services for the markup extension.</param>
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			// Each call builds a new template. Style is a resource reference, so it follows later
			// resource changes, and Foreground is bound only when given.
			var dataTemplate = new DataTemplate();

			var textBlockFactory = new FrameworkElementFactory(typeof (TextBlock));
			textBlockFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment);
			textBlockFactory.SetBinding(TextBlock.TextProperty, DisplayMemberBinding);
			textBlockFactory.SetValue(TextBlock.TextTrimmingProperty, Trimming);
			textBlockFactory.SetValue(FrameworkElement.TagProperty, Tag);
			if (StyleKey != null)
			{
				textBlockFactory.SetResourceReference(FrameworkElement.StyleProperty, StyleKey);
			}
			if (Foreground != null)
				textBlockFactory.SetBinding(TextBlock.ForegroundProperty, Foreground);
			dataTemplate.VisualTree = textBlockFactory;

			return dataTemplate;
		}

		/// <summary>
		/// Seals the given template, so later changes to it throw. A null template is reported as
		/// ArgumentNullException. The result is null when the loaded root has no Text binding.
		/// </summary>
		public static Binding GetAssotiatedBinding(DataTemplate template)
		{
			try
			{
				template.Seal(); //Disable changes to the template

				return BindingOperations.GetBinding(template.LoadContent(), TextBlock.TextProperty);
			}
			catch (NullReferenceException)
			{
				throw new ArgumentNullException("template", "Data template must not be null.");
			}
		}
	}
}
