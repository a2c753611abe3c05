using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using brivolin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MobiToEpub.Tests
{
    /// <summary>
    /// 像用户一样操作窗口：读取控件，点击按钮，回答消息框
    /// </summary>
    static class FormDriver
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// 测试用的MOBI文件
        /// </summary>
        public static string Book(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        /// <summary>
        /// 像 Main 一样创建并显示窗口
        /// </summary>
        public static ConvertForm Open()
        {
            var form = new ConvertForm();
            form.Show();
            return form;
        }

        public static T Get<T>(this ConvertForm form, string name)
        {
            return (T)typeof(ConvertForm).GetField(name, Private).GetValue(form);
        }

        public static object Call(this ConvertForm form, string name, params object[] args)
        {
            return typeof(ConvertForm).GetMethod(name, Private).Invoke(form, args);
        }

        public static List<string> Press(this ConvertForm form, string button, params string[] answers)
        {
            return Answering(() => form.Get<Button>(button).PerformClick(), answers);
        }

        /// <summary>
        /// 点击按钮，在它打开的文件窗口中输入文件名并确定
        /// </summary>
        public static void Choose(this ConvertForm form, string button, string dialog, string filename)
        {
            var fileDialog = form.Get<FileDialog>(dialog);
            var dialogForm = typeof(CommonDialog).GetField("form", Private);
            WithTimer(() => form.Get<Button>(button).PerformClick(), () =>
            {
                if (((Form)dialogForm.GetValue(fileDialog)).Visible)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(fileDialog)).Text = filename;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(fileDialog)).PerformClick();
                }
            });
        }

        /// <summary>
        /// 执行 action，依次用 answers 回答其中的消息框（没有时回答 "OK"），返回消息框中的文字
        /// </summary>
        public static List<string> Answering(Action action, params string[] answers)
        {
            var messages = new List<string>();
            var answered = new HashSet<Form>();
            WithTimer(action, () =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && answered.Add(f)).ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                    string answer = messages.Count <= answers.Length ? answers[messages.Count - 1] : "OK";
                    box.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
                }
            });
            return messages;
        }

        /// <summary>
        /// 执行 action；其中的窗口打开时，tick 每 50 毫秒执行一次
        /// </summary>
        static void WithTimer(Action action, Action tick)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) => tick();
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
