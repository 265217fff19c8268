/*
 * Exercises mainForm end to end through reflection. Each test resets the ini, palette, backup and
 * preset folder from stubs, shows the form, calls private handlers by name, then checks files on
 * disk and control values. A handler that opens a modal form does not return until that form
 * closes, so Answer starts a WinForms timer whose ticks run inside the modal loop and close those
 * forms with a chosen result or a typed preset name. The timer's state lives in fields that each
 * Answer call resets, and TearDown stops the timer and disposes the form so the next test starts
 * clean.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace DorsaRo.Tests
{
    /// <summary>
    /// Drives mainForm as Program builds it, with a fresh copy of stubs/ beside the test assembly
    /// (where the form looks for its files). Message boxes and the name dialog are answered by a
    /// timer while their modal loops run.
    /// </summary>
    [TestFixture, RequiresSTA]
    public class mainFormTests
    {
        /// <summary>
        /// showFileName builds its ini and .ba paths from this same base directory, so the form
        /// under test reads and writes exactly these files.
        /// </summary>
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Ini = Dir + "enbseries.ini";
        static readonly string Palette = Dir + "enbpalette.bmp";
        static readonly string Backup = Dir + "enbpalette.bck";
        static readonly string Roms = Dir + "enbRoms/";

        /// <summary>
        /// The fields below are shared between Answer, the timer tick and the assertions.
        /// answeredAtClick is -1 until OK has been pressed in the name dialog; after that it holds
        /// the value answered had at that moment.
        /// </summary>
        mainForm form;
        Timer answerer;
        DialogResult answer;
        string presetName;
        int answered;
        int answeredAtClick;
        bool nameDialogStayedOpen;

        /// <summary>
        /// SetUp runs before every test, and Apply_KeepsSkyLightingFilterQuality also calls it
        /// directly between passes. The copies overwrite, and the preset folder is emptied by
        /// deleting and recreating it, so presets saved by earlier tests are gone.
        /// </summary>
        [SetUp]
        public void CopyStubs()
        {
            File.Copy(Dir + "stubs/enbseries.ini", Ini, true);
            File.Copy(Dir + "stubs/enbpalette.bmp", Palette, true);
            File.Delete(Backup);
            if (Directory.Exists(Roms))
            {
                Directory.Delete(Roms, true);
            }
            Directory.CreateDirectory(Roms);
            // Day.ba differs from the ini in two values so that loading it is visible:
            // GradientIntensity 4.4 shows as sky slider 44, and AmbientLightingIntensityDay 0.2
            // shows as day slider 2. Night.ba is an exact copy.
            File.WriteAllText(Roms + "Day.ba", File.ReadAllText(Ini)
                .Replace("GradientIntensity=1.2", "GradientIntensity=4.4")
                .Replace("AmbientLightingIntensityDay=1.5", "AmbientLightingIntensityDay=0.2"));
            File.Copy(Ini, Roms + "Night.ba");
        }

        /// <summary>
        /// The timer is stopped and dropped first so it cannot tick during a later test. The form
        /// is closed only if it is not already disposed, which it is after Close_ClosesTheWindow.
        /// </summary>
        [TearDown]
        public void CloseForm()
        {
            if (answerer != null)
            {
                answerer.Stop();
                answerer.Dispose();
                answerer = null;
            }
            if (form != null && !form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
            form = null;
        }

        /// <summary>
        /// Show raises the form's Load, and DoEvents then pumps the queued messages so the controls
        /// are filled before any assertion reads them.
        /// </summary>
        void Start()
        {
            form = new mainForm();
            form.Show();
            Application.DoEvents();
        }

        T Get<T>(string name)
        {
            // GetField returns null for a wrong name, so a misspelt control name fails here with a
            // NullReferenceException rather than an assertion.
            return (T)typeof(mainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        int Slider(string name)
        {
            return Get<TrackBar>(name).Value;
        }

        void Call(string method, params object[] args)
        {
            // Public is included so public methods such as Get_天空设置_Value can be called too.
            // Invoke wraps any exception thrown by the handler in a TargetInvocationException.
            typeof(mainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        void Click(string handler)
        {
            Call(handler, form, EventArgs.Empty);
        }

        void DoubleClick(string handler)
        {
            Call(handler, form, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
        }

        static string[] Lines(string path)
        {
            return File.ReadAllLines(path);
        }

        /// <summary>
        /// The old text must be present, so a change to the stub fails loudly instead of silently
        /// skipping the edit. The multi-line edits search for \n, so they match only while the stub
        /// uses LF line ends.
        /// </summary>
        static void EditIni(string oldText, string newText)
        {
            string text = File.ReadAllText(Ini);
            StringAssert.Contains(oldText, text);
            File.WriteAllText(Ini, text.Replace(oldText, newText));
        }

        List<string> PresetNames()
        {
            List<string> names = new List<string>();
            foreach (ListViewItem item in Get<ListView>("存档listView").Items)
            {
                names.Add(item.Text);
            }
            return names;
        }

        void Select(string listView, string text)
        {
            // A list's parent is its TabPage; that page is selected and the queued messages are
            // pumped before items are marked, so only the named item ends up selected.
            Get<TabControl>("tabControl1").SelectedTab = (TabPage)Get<ListView>(listView).Parent;
            Application.DoEvents();
            foreach (ListViewItem item in Get<ListView>(listView).Items)
            {
                item.Selected = item.Text == text;
            }
        }

        /// <summary>
        /// Answers every message box with the given result. The name dialog gets presetName typed
        /// and OK pressed; with an empty name it is closed after its first OK.
        /// </summary>
        void Answer(DialogResult result, string name = null)
        {
            // Every call resets the counters and starts a new timer. A test may change answer
            // directly afterwards, as the load test does, and the running timer uses the new
            // result.
            answer = result;
            presetName = name;
            answered = 0;
            answeredAtClick = -1;
            nameDialogStayedOpen = false;
            // This is the System.Windows.Forms timer, so it ticks on the UI thread and still fires
            // while a modal loop is running.
            answerer = new Timer();
            answerer.Interval = 100;
            answerer.Tick += AnswerOpenDialogs;
            answerer.Start();
        }

        void AnswerOpenDialogs(object sender, EventArgs e)
        {
            // Application.OpenForms is copied first because closing forms in the loop below
            // changes that collection.
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                open.Add(f);
            }
            foreach (Form f in open)
            {
                showFileName dialog = f as showFileName;
                if (dialog != null)
                {
                    // While another modal form is open, the name dialog is left alone for this
                    // tick. That form is answered by the else branch in the same pass.
                    if (HasModalChild(open, dialog))
                    {
                        continue;
                    }
                    // OK has already been pressed. If answered has risen since then, for example
                    // from 0 at the click to 1 after a warning, and the dialog is still open, the
                    // dialog survived its OK, so it is closed and that fact is recorded.
                    if (answeredAtClick >= 0)
                    {
                        if (answered > answeredAtClick)
                        {
                            nameDialogStayedOpen = true;
                            dialog.Close();
                        }
                        continue;
                    }
                    // The count is saved before the click so that later ticks can tell which forms
                    // were answered after it.
                    answeredAtClick = answered;
                    ((TextBox)dialog.Controls["存档名textBox"]).Text = presetName;
                    Button ok = (Button)dialog.Controls["确定按钮"];
                    // The click is queued rather than performed inline, so the click handler and
                    // any modal form it opens run after this tick returns instead of nested inside
                    // it.
                    dialog.BeginInvoke(new MethodInvoker(ok.PerformClick));
                }
                else if (f.Modal)
                {
                    // Setting DialogResult on a modal form closes it with that result.
                    answered++;
                    f.DialogResult = answer;
                }
            }
        }

        static bool HasModalChild(List<Form> open, Form dialog)
        {
            foreach (Form f in open)
            {
                if (f != dialog && f.Modal && !(f is showFileName))
                {
                    return true;
                }
            }
            return false;
        }

        // Start: every page, the palette list and the preset list show stubs/ and enbRoms.
        [Test]
        public void Start_ShowsEveryPageFromTheIni()
        {
            Start();
            // Slider values are the ini numbers times ten. For example, GradientIntensity=1.2
            // shows as sky slider 12, and each label shows its slider's value as text.
            Assert.AreEqual(15, Slider("白天ENB亮度"));
            Assert.AreEqual("15", Get<Label>("Label_白天ENB亮度").Text);
            Assert.AreEqual(4, Slider("白天辉光反射强度"));
            Assert.AreEqual(12, Slider("天空亮度"));
            Assert.AreEqual(25, Slider("星光亮度"));
            Assert.AreEqual(35, Slider("窗户亮度"));
            Assert.AreEqual(11, Slider("白天阳光色调"), "the leading-space key name reaches SunCoronaCurve");
            Assert.IsTrue(Get<CheckBox>("SSAO开关").Checked);
            Assert.IsTrue(Get<RadioButton>("ssao1").Checked);
            Assert.IsTrue(Get<RadioButton>("Bloom2").Checked);
            Assert.IsTrue(Get<RadioButton>("SkyLight1").Checked);
            Assert.AreEqual(7, Slider("上帝光强度"));
            Assert.AreEqual(25, Slider("SSAO阴影强度"));
            Assert.AreEqual(51, Get<ListView>("色板listView").Items.Count);
            CollectionAssert.AreEquivalent(new[] { "Day", "Night" }, PresetNames());
        }

        // The ini file is read anew on every Get_ call.
        [Test]
        public void Get_ShowsAValueChangedOnDiskAfterStart()
        {
            Start();
            // The value is changed on disk after Start; calling the public reader again must show
            // 0.4 as 4 without restarting the form.
            EditIni("GradientIntensity=1.2", "GradientIntensity=0.4");
            form.Get_天空设置_Value();
            Assert.AreEqual(4, Slider("天空亮度"));
        }

        // Missing keys and non-numbers read as "" and 0; applying adds a missing key to its
        // section and a missing section at the end, and keeps every other line in order.
        [Test]
        public void MissingKeysReadAsZero_AndApplyAddsThemKeepingOtherLines()
        {
            // These edits remove CloudsCurveNight, make StarsIntensity a non-number, turn the
            // Quality line into a comment, and rename DEPTHOFFIELD so that the whole section is
            // missing.
            EditIni("CloudsCurveNight=0.8\n", "");
            EditIni("StarsIntensity=2.5", "StarsIntensity=abc");
            EditIni("Quality=1\n", "; bloom comment\n");
            EditIni("[DEPTHOFFIELD]\nFadeTime=0.5\n", "[UNKNOWN]\nOther=keep me\n");
            string[] before = Lines(Ini);
            Start();
            // A missing key and a non-number both read as 0, and a missing Quality leaves Bloom3
            // checked.
            Assert.AreEqual(0, Slider("夜晚云层次"));
            Assert.AreEqual(0, Slider("星光亮度"));
            Assert.IsTrue(Get<RadioButton>("Bloom3").Checked);

            Answer(DialogResult.OK);
            Click("应用设置按钮_Click");

            List<string> after = new List<string>(Lines(Ini));
            // This checks that the original lines appear in the same order after applying. Each
            // original line is matched by its text up to and including '=', so
            // "GradientIntensity=1.2" matches "GradientIntensity=4" and changed values still
            // count. Lines without '=' must match in full, and a blank line matches the next line.
            int at = 0;
            foreach (string line in before)
            {
                string start = line.Contains("=") ? line.Substring(0, line.IndexOf('=') + 1) : line;
                while (at < after.Count && !after[at].StartsWith(start))
                {
                    at++;
                }
                Assert.Less(at, after.Count, "line kept in order: " + line);
                at++;
            }
            CollectionAssert.Contains(after, "Other=keep me");
            int sky = after.IndexOf("[SKY]");
            int cloudsNight = after.IndexOf("CloudsCurveNight=0");
            Assert.That(cloudsNight > sky && after.IndexOf("[OBJECT]") > cloudsNight, "missing key added to its section");
            // Quality is added back three lines after the comment that replaced it. The renamed
            // section is appended as the last two lines of the file.
            Assert.AreEqual("Quality=0", after[after.IndexOf("; bloom comment") + 3]);
            Assert.AreEqual("[DEPTHOFFIELD]", after[after.Count - 2]);
            Assert.AreEqual("FadeTime=0", after[after.Count - 1]);
        }

        // Keys the file lacks disable their controls, and applying then writes none of them.
        [Test]
        public void OptionalKeysMissing_DisableControlsAndAreNotWritten()
        {
            // Removing these keys must disable their controls. Applying afterwards must not write
            // any of the four key names back.
            EditIni("EnableDetailedShadow=true\nEnableSunRays=true\nEnableSkyLighting=true\n", "");
            EditIni("ShadowQualityFix=true\n", "");
            Start();
            Assert.IsFalse(Get<CheckBox>("SunRays开关").Enabled);
            Assert.IsFalse(Get<CheckBox>("SkyLight开关").Enabled);
            Assert.IsFalse(Get<CheckBox>("细致阴影渲染选项").Enabled);
            Assert.IsFalse(Get<CheckBox>("阴影质量修复选项").Enabled);

            Answer(DialogResult.OK);
            Click("应用设置按钮_Click");

            string text = File.ReadAllText(Ini);
            foreach (string key in new[] { "EnableSunRays", "EnableSkyLighting", "EnableDetailedShadow", "ShadowQualityFix" })
            {
                StringAssert.DoesNotContain(key, text);
            }
        }

        // Applying without a change keeps SKYLIGHTING FilterQuality as the file had it.
        [Test]
        public void Apply_KeepsSkyLightingFilterQuality()
        {
            // The test runs two passes, one with FilterQuality 2 and one with 0. SetUp and
            // TearDown run only once per test, so each pass calls them itself. The search includes
            // the next key, AmbientMinLevel, so that only the FilterQuality line followed by
            // AmbientMinLevel is changed.
            foreach (string quality in new[] { "2", "0" })
            {
                CopyStubs();
                EditIni("FilterQuality=2\nAmbientMinLevel", "FilterQuality=" + quality + "\nAmbientMinLevel");
                Start();
                Answer(DialogResult.OK);
                Click("应用设置按钮_Click");
                CloseForm();
                List<string> lines = new List<string>(Lines(Ini));
                Assert.AreEqual("FilterQuality=" + quality, lines[lines.IndexOf("[SKYLIGHTING]") + 1]);
            }
        }

        // Save preset: the values on screen go into enbRoms\<name>.ba and the list shows it.
        [Test]
        public void SavePreset_StoresTheScreenUnderTheName()
        {
            Start();
            // showFileName copies enbseries.ini into Mine.ba, so slider 40 becomes
            // GradientIntensity=4 there only if saving writes the screen to the ini before the
            // dialog's OK.
            Get<TrackBar>("天空亮度").Value = 40;
            Answer(DialogResult.OK, "Mine");
            Click("保存设置按钮_Click");
            CollectionAssert.Contains(Lines(Roms + "Mine.ba"), "GradientIntensity=4");
            CollectionAssert.AreEquivalent(new[] { "Day", "Mine", "Night" }, PresetNames());
        }

        [Test]
        public void SavePreset_EmptyNameWritesNothing()
        {
            Start();
            // With an empty name, the dialog must still be open after a form is answered following
            // its OK, and only the two stub presets may exist.
            Answer(DialogResult.OK, "");
            Click("保存设置按钮_Click");
            Assert.IsTrue(nameDialogStayedOpen);
            Assert.AreEqual(2, Directory.GetFiles(Roms).Length);
        }


        // Apply: controls moved on three pages are written as value / 10 and "true"/"false".
        [Test]
        public void Apply_WritesTheMovedControls()
        {
            Start();
            // Values are written as value / 10 without a trailing zero: 33 is written as 3.3 and
            // 40 as 4. Bloom1 is written as Quality=2.
            Get<TrackBar>("白天ENB亮度").Value = 33;
            Get<TrackBar>("天空亮度").Value = 40;
            Get<TrackBar>("白天雾亮度").Value = 25;
            Get<CheckBox>("SSAO开关").Checked = false;
            Get<RadioButton>("Bloom1").Checked = true;

            Answer(DialogResult.OK);
            Click("应用设置按钮_Click");

            List<string> lines = new List<string>(Lines(Ini));
            CollectionAssert.Contains(lines, "AmbientLightingIntensityDay=3.3");
            CollectionAssert.Contains(lines, "GradientIntensity=4");
            CollectionAssert.Contains(lines, "EnableAmbientOcclusion=false");
            CollectionAssert.Contains(lines, "Quality=2");
            // The fog key must be replaced in place, not added a second time. The file's first
            // line must stay as it was.
            Assert.AreEqual(1, lines.FindAll(l => l.StartsWith("FogColorMultiplierDay=")).Count);
            CollectionAssert.Contains(lines, "FogColorMultiplierDay=2.5");
            Assert.AreEqual(Lines(Dir + "stubs/enbseries.ini")[0], lines[0]);
        }


        // Load preset: answered Yes, the preset replaces the file and shows; answered No, nothing.
        [Test]
        public void LoadPreset_ReplacesTheFileOnlyWhenConfirmed()
        {
            Start();
            Select("存档listView", "Day");
            // When answered No, the slider and the file keep the ini's 1.2.
            Answer(DialogResult.No);
            DoubleClick("存档listView_MouseDoubleClick");
            Assert.AreEqual(12, Slider("天空亮度"));
            CollectionAssert.Contains(Lines(Ini), "GradientIntensity=1.2");

            // Answered Yes, the preset's GradientIntensity 4.4 shows as 44 and its
            // AmbientLightingIntensityDay 0.2 shows as 2.
            answer = DialogResult.Yes;
            DoubleClick("存档listView_MouseDoubleClick");
            CollectionAssert.Contains(Lines(Ini), "GradientIntensity=4.4");
            Assert.AreEqual(44, Slider("天空亮度"));
            Assert.AreEqual(2, Slider("白天ENB亮度"));
        }


        // Delete preset: only a clicked preset is deleted, and the list drops it.
        [Test]
        public void DeletePreset_RemovesTheClickedOne()
        {
            Start();
            // Nothing has been clicked in the list yet, so even with Yes both preset files must
            // remain.
            Answer(DialogResult.Yes);
            Click("删除存档按钮_Click");
            Assert.AreEqual(2, Directory.GetFiles(Roms).Length);

            Select("存档listView", "Night");
            Click("存档listView_Click");
            Click("删除存档按钮_Click");
            Assert.IsFalse(File.Exists(Roms + "Night.ba"));
            CollectionAssert.AreEquivalent(new[] { "Day" }, PresetNames());
        }


        // Choose palette: the first backup moves the palette away, then the chosen full-size
        // image is written over enbpalette.bmp.
        [Test]
        public void ChoosePalette_BacksUpFirstThenWritesTheBigImage()
        {
            byte[] stub = File.ReadAllBytes(Palette);
            Start();
            // 第4号色板 is the fourth item, so the written palette must have the size of image index 3
            // in bigImageList.
            Select("色板listView", "第4号色板");
            Answer(DialogResult.Yes);
            DoubleClick("色板listView_MouseDoubleClick");
            CollectionAssert.AreEqual(stub, File.ReadAllBytes(Backup));
            using (Image written = Image.FromFile(Palette))
            {
                Assert.AreEqual(Get<ImageList>("bigImageList").Images[3].Size, written.Size);
            }
        }


        // Back up palette: the palette becomes the backup; with no palette nothing moves.
        [Test]
        public void BackupPalette_MovesThePalette()
        {
            byte[] stub = File.ReadAllBytes(Palette);
            Start();
            // The first click moves the palette to the backup. The second click finds no palette
            // and must leave the "older" backup untouched.
            Answer(DialogResult.Yes);
            Click("备份色板_Click");
            Assert.IsFalse(File.Exists(Palette));
            CollectionAssert.AreEqual(stub, File.ReadAllBytes(Backup));

            File.WriteAllText(Backup, "older");
            Click("备份色板_Click");
            Assert.AreEqual("older", File.ReadAllText(Backup));
        }


        // Restore palette: the backup is copied back and stays; with none nothing is written.
        [Test]
        public void RestorePalette_CopiesTheBackupBack()
        {
            // With no backup present, the palette must stay byte-equal to the stub. Once a backup
            // exists, it is copied over the palette and kept.
            Start();
            Answer(DialogResult.Yes);
            Click("恢复备份_Click");
            Assert.IsFalse(File.Exists(Backup));
            CollectionAssert.AreEqual(File.ReadAllBytes(Dir + "stubs/enbpalette.bmp"), File.ReadAllBytes(Palette));

            File.WriteAllText(Backup, "saved");
            Click("恢复备份_Click");
            Assert.AreEqual("saved", File.ReadAllText(Palette));
            Assert.IsTrue(File.Exists(Backup));
        }


        // Labels follow sliders through the five ValueChanged handlers.
        [Test]
        public void Labels_FollowTheirSliders()
        {
            Start();
            // Each slider has its label named "Label_" plus the slider's name. Setting a slider to
            // 9 must show "9" on its label.
            foreach (string slider in new[] { "白天ENB亮度", "白天火光强度", "天空亮度", "窗户亮度", "SSAO阴影强度" })
            {
                Get<TrackBar>(slider).Value = 9;
                Assert.AreEqual("9", Get<Label>("Label_" + slider).Text, slider);
            }
        }


        [Test]
        public void Close_ClosesTheWindow()
        {
            Start();
            // The close handler must leave the form disposed, so TearDown skips closing it.
            Click("关闭按钮_Click");
            Assert.IsTrue(form.IsDisposed);
        }
    }
}
