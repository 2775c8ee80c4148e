/*
 * Builds, in code, the visual tree for one slide view indicator dot: a 20x20 grid holding a 10x10
 * ellipse whose fill and stroke come from theme resources by key. LoadDataTemplate registers the
 * ellipse as "ellipse" in a name scope on the grid. It then attaches a CommonStates group whose
 * setters all target that name, so the visual state manager can resize and recolor the dot on
 * hover, selection and disable. The two static helpers build those setters.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;

namespace Telerik.Theming.Telerik.Styles;

public partial class SlideView : ResourceDictionary
{
	private sealed partial class IndicatorItemControlTemplate
	{
		internal object LoadDataTemplate()
		{
			var ellipse = new Ellipse
			{
				StyleId = "ellipse",
				WidthRequest = 10d,
				HeightRequest = 10d,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				StrokeThickness = 0d
			};
			// Dynamic resources are looked up by key at run time, so the dot follows theme
			// changes. These starting values match the Normal state.
			ellipse.SetDynamicResource(Shape.FillProperty, "RadBaseBrush");
			ellipse.SetDynamicResource(Shape.StrokeProperty, "RadBorderAltBrush");

			var grid = new Grid
			{
				WidthRequest = 20d,
				HeightRequest = 20d
			};
			// Setters find their target by TargetName through this scope. Without registering
			// "ellipse" here, the state setters would have nothing to apply to.
			var scope = new NameScope();
			NameScope.SetNameScope(grid, scope);
			((INameScope)scope).RegisterName("ellipse", ellipse);

			var normal = new VisualState { Name = "Normal" };
			normal.Setters.Add(CreateResourceSetter(Shape.FillProperty, "RadBaseBrush"));
			normal.Setters.Add(CreateResourceSetter(Shape.StrokeProperty, "RadBorderAltBrush"));

			var mouseOver = new VisualState { Name = "MouseOver" };
			// On hover the dot grows from 10 to 12 units and gains a 2-unit stroke. Its Center
			// options keep it centered in the 20x20 grid.
			mouseOver.Setters.Add(CreateSetter(VisualElement.WidthRequestProperty, 12d));
			mouseOver.Setters.Add(CreateSetter(VisualElement.HeightRequestProperty, 12d));
			mouseOver.Setters.Add(CreateResourceSetter(Shape.FillProperty, "RadBaseBrush"));
			mouseOver.Setters.Add(CreateResourceSetter(Shape.StrokeProperty, "RadOnLightColorAlpha13"));
			mouseOver.Setters.Add(CreateSetter(Shape.StrokeThicknessProperty, 2d));

			var selected = new VisualState { Name = "Selected" };
			selected.Setters.Add(CreateResourceSetter(Shape.FillProperty, "RadPrimaryColor"));
			selected.Setters.Add(CreateResourceSetter(Shape.StrokeProperty, "RadBorderAltBrush"));

			var selectedMouseOver = new VisualState { Name = "SelectedMouseOver" };
			selectedMouseOver.Setters.Add(CreateResourceSetter(Shape.FillProperty, "RadPrimaryColor"));
			selectedMouseOver.Setters.Add(CreateSetter(VisualElement.WidthRequestProperty, 12d));
			selectedMouseOver.Setters.Add(CreateSetter(VisualElement.HeightRequestProperty, 12d));
			selectedMouseOver.Setters.Add(CreateResourceSetter(Shape.StrokeProperty, "RadOnLightColorAlpha13"));
			selectedMouseOver.Setters.Add(CreateSetter(Shape.StrokeThicknessProperty, 2d));

			var disabled = new VisualState { Name = "Disabled" };
			// Disabled dims the dot to 60% opacity and uses the Normal colors with no stroke.
			disabled.Setters.Add(CreateSetter(VisualElement.OpacityProperty, 0.6));
			disabled.Setters.Add(CreateResourceSetter(Shape.FillProperty, "RadBaseBrush"));
			disabled.Setters.Add(CreateResourceSetter(Shape.StrokeProperty, "RadBorderAltBrush"));
			disabled.Setters.Add(CreateSetter(Shape.StrokeThicknessProperty, 0d));

			var commonStates = new VisualStateGroup { Name = "CommonStates" };
			commonStates.States.Add(normal);
			commonStates.States.Add(mouseOver);
			commonStates.States.Add(selected);
			commonStates.States.Add(selectedMouseOver);
			commonStates.States.Add(disabled);
			// The group is attached to the grid, and its setter names resolve in the grid's scope.
			VisualStateManager.GetVisualStateGroups(grid).Add(commonStates);

			grid.Children.Add(ellipse);
			return grid;
		}

		/// <summary>
		/// Every setter targets "ellipse", so states change only the dot, never the grid's 20x20
		/// size.
		/// </summary>
		private static Setter CreateSetter(BindableProperty property, object value)
		{
			return new Setter
			{
				TargetName = "ellipse",
				Property = property,
				Value = value
			};
		}

		/// <summary>
		/// Wrapping the key in a DynamicResource keeps each state's colors tied to the current
		/// theme.
		/// </summary>
		private static Setter CreateResourceSetter(BindableProperty property, string resourceKey)
		{
			return CreateSetter(property, new DynamicResource(resourceKey));
		}
	}
}
