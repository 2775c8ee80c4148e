/*
 * Sets the page's binding context to a UserInfoViewModel if it is not one already. It then builds
 * three entry-field definitions (a read-only username, an email with an email validation rule, and
 * a full name) and hands them, with the form container, the page and the users grid, to
 * DynamicFormRenderer.RenderAsync in a two-column layout. The isInformationLoaded flag keeps later
 * binding-context changes from rendering the fields again.
 */
using MIRIVEL.Models;
using MIRIVEL.ViewModels;
using MIRIVEL.ViewModels.Services;
using Telerik.Maui.Controls.DataGrid;


namespace MIRIVEL;

public partial class UsersPage : ContentPage
{
    private int UserOID;
    /// <summary>
    /// Set only after RenderAsync finishes, so it does not block a render that is still in
    /// progress.
    /// </summary>
    private bool isInformationLoaded;
    private DateTime lastPageAccessed = new();
	public UsersPage()
	{
		InitializeComponent();
	}

    /// <summary>
    /// Runs on every binding-context change, including the nested change raised when a default view
    /// model is assigned below.
    /// </summary>
    protected override async void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();


        // Assigning BindingContext here raises this override again, and that nested call
        // renders the form.
        if (BindingContext is not UserInfoViewModel)
        {
            BindingContext = new UserInfoViewModel();
            // Returning leaves rendering to the nested call. The nested call can pause at its
            // await before it sets the flag, so without this return the outer call could render
            // the form a second time.
            return;
        }

        if (!isInformationLoaded)
        {

            // ── 1. Define every field once ─────────────────────────────────────
            var fieldDefs = new List<FieldDefinition>
            {
                new FieldDefinition
                {
                    Id         = "Username",
                    Type       = FieldDefinition.FieldType.Entry,
                    DataBinding = new FieldDefinition.DataBindingInfo
                                    { DataType = "string", Parameter = "Username" },
                    Properties = new() { ["Placeholder"] = "Enter username", ["Text"] = "", ["IsReadOnly"] = true }
                },
                new FieldDefinition
                {
                    Id         = "Email",
                    Type       = FieldDefinition.FieldType.Entry,
                    DataBinding = new FieldDefinition.DataBindingInfo
                                    { DataType = "string", Parameter = "Email" },
                    Validation = new FieldDefinition.ValidationInfo
                                 { Rule = "Email", Msg = "Invalid email format" },
                    Properties = new() { ["Placeholder"] = "Enter Email", ["Text"] = "", ["IsReadOnly"] = false }
                },
                new FieldDefinition
                {
                    Id         = "Full_name",
                    Type       = FieldDefinition.FieldType.Entry,
                    DataBinding = new FieldDefinition.DataBindingInfo
                                    { DataType = "string", Parameter = "Full_name" },
                    Properties = new() { ["Placeholder"] = "Enter Full Name", ["Text"] = "", ["IsReadOnly"] = false }
                }
            };

            // The flag is set only after this await, so if rendering throws, it stays false and a
            // later binding-context change tries again.
            await MIRIVEL.Class.Classes.DynamicFormRenderer.RenderAsync(
                FormFieldsContainer,
                this,
                UsersGridView,
                fieldDefs,
                columnCount: 2,
                columnSpacing: 8,
                rowSpacing: 8,
                clone: false);

            isInformationLoaded = true;
        }

    }
}
