/*
 * Gives the tests reflection access to private fields and to the protected OnLeave, starts the
 * main form, and clicks its menu items, pumping the message loop after each. The assembly
 * attribute turns off parallel test runs.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MIVOTIX.Tests
{
    static class Helpers
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object target, string name)
        {
            // GetField returns null for an unknown name, so the call then throws
            // NullReferenceException.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        //点击菜单项/Clicks a menu item of the main window by its name
        public static void Click(FormMain form, string item)
        {
            // Looks only one level into each top menu's drop-down, and the cast throws if a top
            // item is not a ToolStripMenuItem.
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                .First(i => i.Name == item).PerformClick();
            Application.DoEvents();
        }

        //离开控件时的检查/Raises Leave, where the function editor checks a text box
        public static void Leave(Control control)
        {
            // OnLeave is protected on Control, hence reflection; it raises the Leave handlers.
            typeof(Control).GetMethod("OnLeave", Any).Invoke(control, new object[] { System.EventArgs.Empty });
        }

        public static FormMain StartMain()
        {
            FormMain form = new FormMain();
            form.Show();
            // DoEvents lets Load handlers and posted messages run before the test inspects the
            // form.
            Application.DoEvents();
            return form;
        }
    }
}
