/*
 * Builds a row template for field details, made of a two-column grid of bold labels bound to an
 * item's Field.Name and Field.Value. Both label colours come from the "myGridRowDetailLabel"
 * resource, looked up on the page first and then on the application. The value label is registered
 * as "TextLabel" so it can be found by name inside each row.
 */
using Microsoft.Maui.Controls.Internals;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace MIRIVEL;

public partial class UsersPage : ContentPage
{
	private DataTemplate CreateFieldDetailTemplate()
	{
		return new DataTemplate(() =>
		{
			var grid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition(new GridLength(150)),
					new ColumnDefinition(new GridLength(250))
				},
				Padding = new Thickness(2)
			};

			// Each created row gets its own name scope, so registering "TextLabel" once per row
			// does not clash between rows.
			var scope = new NameScope();
			NameScope.SetNameScope(grid, scope);

			var nameLabel = new Label();
			// Binding paths resolve against each item's binding context, which needs a Field with
			// Name and Value.
			nameLabel.SetBinding(Label.TextProperty, "Field.Name");
			Grid.SetColumn(nameLabel, 0);
			nameLabel.SetValue(Label.TextColorProperty, FindPageResource("myGridRowDetailLabel"));
			nameLabel.FontAttributes = FontAttributes.Bold;
			nameLabel.Padding = new Thickness(2);
			grid.Children.Add(nameLabel);

			var textLabel = new Label();
			((INameScope)scope).RegisterName("TextLabel", textLabel);
			if (textLabel.StyleId == null)
			{
				textLabel.StyleId = "TextLabel";
			}
			textLabel.SetBinding(Label.TextProperty, "Field.Value");
			textLabel.SetValue(Label.TextColorProperty, FindPageResource("myGridRowDetailLabel"));
			Grid.SetColumn(textLabel, 1);
			textLabel.FontAttributes = FontAttributes.Bold;
			textLabel.Padding = new Thickness(2);
			grid.Children.Add(textLabel);

			return grid;
		});
	}

	/// <summary>
	/// Page resources win over application resources with the same key; null is returned when
	/// neither has it.
	/// </summary>
	private object FindPageResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
		{
			return value;
		}
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return value;
		}
		return null;
	}
}
