/*
 * Exercises MainForm by clicking its private buttons through reflection and answering the modal
 * forms they open. A modal form blocks the clicking call, so While starts a timer first; its ticks
 * still fire inside the modal loop and hand the newest open form to a callback that reads or
 * closes it. Picked stages the plug-in in the temp folder and deletes copy before choosing the
 * plug-in in the open dialog. LoadInChild closes the child domain's message box from a second
 * thread, because that box blocks the UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;
namespace DemoForm.Tests {
    // Drives the real MainForm under Mono; a timer finds each modal form in Application.OpenForms.
    public class MainFormTests {
        // Where MainForm copies the picked file: the test domain's BaseDirectory has no trailing separator.
        static readonly string copy = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "PluginDemo.dll");
        static readonly string picked = Path.Combine(Path.GetTempPath(), "PluginDemo.dll");

        /// <summary>
        /// If the name matches no private instance field of MainForm, GetField returns null and the
        /// GetValue call throws.
        /// </summary>
        static object Field(MainForm form, string name) {
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
        static string Message(Form box) {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }
        // Runs act; the first form other than main that opens meanwhile is handed to onForm.
        static void While(Action act, Form main, Action<Form> onForm) {
            // The timer ticks on the UI thread, also while act runs a modal loop, which is how
            // onForm reaches a dialog that act is waiting on.
            using (Timer timer = new Timer { Interval = 50 }) {
                timer.Tick += (s, e) => {
                    // The last open form is taken as the newest; while none is open or only main
                    // is, the tick waits for the next one.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (top == null || top == main) return;
                    // Stopping before onForm keeps a later tick from passing a second form to the
                    // same callback.
                    timer.Stop();
                    onForm(top);
                };
                timer.Start();
                act();
            }
        }
        static void Click(MainForm form, string button, Action<Form> onForm) {
            While(((Button)Field(form, button)).PerformClick, form, onForm);
        }
        static string Said(MainForm form, string button) {
            // Stays null if no other form opened during the click.
            string said = null;
            Click(form, button, box => { said = Message(box); box.Close(); });
            return said;
        }
        static void Pick(MainForm form) {
            Click(form, "btn_OpenAssemply", dialog => {
                // The editable combo box is taken as the file name field and the button labelled
                // Open confirms it; First throws if either is absent.
                Control[] controls = dialog.Controls.Cast<Control>().ToArray();
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = picked;
                controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
        }
        static MainForm Picked() {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PluginDemo.dll"), picked, true);
            // Deleting copy first means the File.Exists check in OpenShowsPathAndCopiesFile passes
            // only if the form writes it again.
            File.Delete(copy);
            MainForm form = new MainForm();
            // Show does not block, so the test goes on to click the form's buttons.
            form.Show();
            Pick(form);
            return form;
        }
        // Runs inside the child domain: records what its message box says and closes it.
        static void CloseBoxes() {
            foreach (Form box in Application.OpenForms.Cast<Form>().ToArray()) {
                // Each box overwrites said, so with several boxes the last one's text is reported.
                AppDomain.CurrentDomain.SetData("said", Message(box));
                // This callback runs on the closer thread, so Close is queued to the box's own
                // thread instead of being called here.
                box.BeginInvoke((Action)box.Close);
            }
        }
        // The child domain's message box blocks this thread, so another thread closes it; it leaves
        // the domain of an earlier load alone.
        static string LoadInChild(MainForm form) {
            // Kept so that a domain left from an earlier load is not taken for the new one.
            object before = Field(form, "_objAppDomain");
            string said = null;
            Thread closer = new Thread(() => {
                // Polls every 50 ms for at most 200 rounds, about 10 seconds, and stops once a
                // text has been read.
                for (int i = 0; i < 200 && said == null; i++) {
                    Thread.Sleep(50);
                    AppDomain child = (AppDomain)Field(form, "_objAppDomain");
                    // The field may be set before the box is shown; then CloseBoxes finds nothing,
                    // said stays null and polling goes on.
                    if (child != null && child != before) {
                        child.DoCallBack(CloseBoxes);
                        said = (string)child.GetData("said");
                    }
                }
            });
            closer.Start();
            ((Button)Field(form, "btn_AppDomainLoad")).PerformClick();
            // If polling ran out, said is still null and the caller's assertion fails.
            closer.Join();
            return said;
        }

        [Fact]
        public void StartOpensMainForm() {
            Form shown = null;
            // main is null because no form exists yet; Main's Application.Run returns once the
            // callback closes the form.
            While(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null), null, f => { shown = f; f.Close(); });
            Assert.IsType<MainForm>(shown);
        }

        [Fact]
        public void OpenShowsPathAndCopiesFile() {
            using (MainForm form = Picked()) {
                Assert.Equal(picked, ((TextBox)Field(form, "txb_AssemplyName")).Text);
                Assert.True(File.Exists(copy));
            }
        }

        [Fact]
        public void AssemblyLoadShowsPluginFormInThisDomain() {
            using (MainForm form = Picked()) {
                Form plugin = null;
                Click(form, "btn_AssemplyLoad", f => { plugin = f; f.Close(); });
                Assert.Equal("PluginDemo.PluginDemo", plugin.GetType().FullName);
                Assert.Equal(AppDomain.CurrentDomain.FriendlyName, plugin.Text);
            }
        }

        [Fact]
        public void AppDomainLoadRunsInMyAppDomainFromAnyFolder() {
            string cwd = Environment.CurrentDirectory;
            try {
                using (MainForm form = Picked()) {
                    // The drive root holds no plug-in, so the child domain must find it without
                    // relying on the working directory.
                    Environment.CurrentDirectory = Path.GetPathRoot(cwd);
                    Assert.Equal("MyAppDomain", LoadInChild(form));
                    // Loading again unloads the first domain; picking again unloads the one holding the copy.
                    // A domain that is gone no longer answers.
                    AppDomain first = (AppDomain)Field(form, "_objAppDomain");
                    Assert.Equal("MyAppDomain", LoadInChild(form));
                    Assert.ThrowsAny<Exception>(() => first.FriendlyName);
                    AppDomain second = (AppDomain)Field(form, "_objAppDomain");
                    Pick(form);
                    Assert.ThrowsAny<Exception>(() => second.FriendlyName);
                }
            } finally {
                // Restored even on failure so later tests do not run from the root.
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void UnloadRemovesDomainAndCopy() {
            using (MainForm form = Picked()) {
                LoadInChild(form);
                AppDomain child = (AppDomain)Field(form, "_objAppDomain");
                Assert.Equal("删除成功！", Said(form, "btn_UnloadAssemply"));
                Assert.Null(Field(form, "_objAppDomain"));
                Assert.Throws<AppDomainUnloadedException>(() => child.FriendlyName);
                Assert.False(File.Exists(copy));
                Assert.Equal("", ((TextBox)Field(form, "txb_AssemplyName")).Text);
            }
        }

        [Fact]
        public void LoadButtonsWithEmptyTextBoxAskForAssembly() {
            using (MainForm form = new MainForm()) {
                form.Show();
                // With nothing picked, both load buttons give the same message and no domain is
                // created.
                Assert.Equal("当前尚未选中任何程序集!", Said(form, "btn_AssemplyLoad"));
                Assert.Equal("当前尚未选中任何程序集!", Said(form, "btn_AppDomainLoad"));
                Assert.Null(Field(form, "_objAppDomain"));
            }
        }
    }
}
