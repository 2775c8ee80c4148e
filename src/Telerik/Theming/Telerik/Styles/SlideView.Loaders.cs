namespace Telerik.Theming.Telerik.Styles;

// The fields that the generated InitializeComponent of SlideView.InitializeComponent.cs sets on the loaders of the two
// control templates (SlideViewControlTemplate in SlideView.ControlTemplate.cs, IndicatorItemControlTemplate in SlideView.IndicatorItemControlTemplate.cs), declared once for both; the
// generated code declared them in a piece that isn't here.
public partial class SlideView
{
	private sealed partial class SlideViewControlTemplate : TemplateScope
	{
	}

	private sealed partial class IndicatorItemControlTemplate : TemplateScope
	{
	}

	/// <summary>
	/// Both template loaders derive from this base, so root, parentValues and the numbered scopes
	/// are declared once while each loader instance keeps its own values.
	/// </summary>
	private abstract class TemplateScope
	{
		internal object root;
		internal object[] parentValues;
		/// <summary>
		/// These fields are null until assigned, so a loader must have the ones it uses set before
		/// its template loads.
		/// </summary>
		internal global::Microsoft.Maui.Controls.Internals.NameScope
			_scope0, _scope1, _scope2, _scope3, _scope4, _scope5, _scope6, _scope7, _scope8, _scope9, _scope10, _scope11, _scope12,
			_scope13, _scope14, _scope15, _scope16, _scope17, _scope18, _scope19, _scope20, _scope21, _scope22, _scope23, _scope24, _scope25,
			_scope26, _scope27, _scope28, _scope29, _scope30, _scope31, _scope32, _scope33, _scope34, _scope35, _scope36, _scope37, _scope38,
			_scope39, _scope40, _scope41, _scope42, _scope43, _scope44, _scope45, _scope46, _scope47, _scope48, _scope49, _scope50, _scope51,
			_scope52, _scope53, _scope54, _scope55, _scope56, _scope57, _scope58, _scope59, _scope60, _scope61, _scope62, _scope63, _scope64,
			_scope65, _scope66, _scope67, _scope68, _scope69, _scope70, _scope71, _scope72, _scope73, _scope74, _scope75, _scope76, _scope77,
			_scope78, _scope79, _scope80, _scope81, _scope82, _scope83, _scope84, _scope85, _scope86, _scope87, _scope88, _scope89, _scope90,
			_scope91, _scope92, _scope93, _scope94, _scope95, _scope96, _scope97, _scope98, _scope99, _scope100, _scope101, _scope102, _scope103,
			_scope104, _scope105, _scope106, _scope107, _scope108, _scope109, _scope110, _scope111, _scope112, _scope113, _scope114, _scope115, _scope116,
			_scope117, _scope118, _scope119, _scope120, _scope121, _scope122, _scope123, _scope124, _scope125, _scope126, _scope127, _scope128, _scope129,
			_scope130, _scope131, _scope132, _scope133, _scope134, _scope135, _scope136, _scope137, _scope138, _scope139, _scope140, _scope141, _scope142,
			_scope143, _scope144, _scope145, _scope146, _scope147, _scope148, _scope149, _scope150, _scope151, _scope152, _scope153, _scope154, _scope155;
	}
}
