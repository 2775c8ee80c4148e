/*
 * Creates the tasks page and builds its markup-defined controls.
 */
using MIRIVEL.Services;

namespace MIRIVEL;

public partial class TasksPage : ContentPage
{  
    public TasksPage()
    {
        // Named markup controls are null until this call runs.
        InitializeComponent();
    }
}
