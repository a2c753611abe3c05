using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using brivolin;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace MobiToEpub.Tests
{
    public class ConvertTests
    {
        const string Created = "The EPUB file has be successfully created.";

        static ConvertForm OpenWithBook(string epubFilename)
        {
            var form = FormDriver.Open();
            form.Get<TextBox>("mobiTextBox").Text = FormDriver.Book("book.mobi");
            form.Get<TextBox>("epubTextBox").Text = epubFilename;
            return form;
        }

        static string Entry(ZipFile zip, string name)
        {
            using (var reader = new StreamReader(zip.GetInputStream(zip.GetEntry(name)), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void ConvertWritesTheEpubWithMetadataAndTitleTagToc()
        {
            string epub = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".epub");
            using (var form = OpenWithBook(epub))
            {
                form.Get<CheckBox>("metadataCheckBox").Checked = true;
                form.Get<TextBox>("creatorTextBox").Text = "Jane <b>Doe</b>";
                form.Get<TextBox>("titleTextBox").Text = "My Title";
                var languages = form.Get<ComboBox>("languageComboBox");
                languages.SelectedIndex = languages.Items.IndexOf("French");
                Assert.Equal(new[] { Created }, form.Press("convertButton"));
                Assert.Equal("Done", form.Get<Label>("statusLabel").Text);
                Assert.False(Directory.Exists(form.Get<string>("Temp_Path")));
            }
            using (var zip = new ZipFile(epub))
            {
                Assert.Equal("mimetype", zip[0].Name);
                Assert.Equal(CompressionMethod.Stored, zip[0].CompressionMethod);
                string opf = Entry(zip, "OEBPS/content.opf");
                Assert.Contains(">Jane Doe</dc:creator>", opf);
                Assert.Contains(">My Title</dc:title>", opf);
                Assert.Contains(">fr</dc:language>", opf);
                Assert.Contains("<text>Test Book</text>", Entry(zip, "OEBPS/toc.ncx"));
                string html = Entry(zip, "OEBPS/part00000.html");
                Assert.Contains("<h2>Chapter 1</h2>", html);
                Assert.DoesNotContain("<script", html);
                Assert.DoesNotContain("<a", html);
            }
            File.Delete(epub);
        }

        [Fact]
        public void ConvertByFileNameWithoutMetadataWritesNoFields()
        {
            string epub = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".epub");
            using (var form = OpenWithBook(epub))
            {
                form.Get<TextBox>("creatorTextBox").Text = "Jane Doe";
                form.Get<RadioButton>("byfilenameRadioButton").Checked = true;
                Assert.Equal(new[] { Created }, form.Press("convertButton"));
            }
            using (var zip = new ZipFile(epub))
            {
                Assert.Contains("<text>part00000.html</text>", Entry(zip, "OEBPS/toc.ncx"));
                Assert.DoesNotContain("Jane Doe", Entry(zip, "OEBPS/content.opf"));
            }
            File.Delete(epub);
        }

        [Fact]
        public void ConvertOverwritesAnExistingEpubOnlyWhenAsked()
        {
            string epub = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".epub");
            File.WriteAllText(epub, "old");
            string question = "The EPUB file \"" + epub + "\" already exists, do you want to overwrite it?";
            using (var form = OpenWithBook(epub))
            {
                Assert.Equal(new[] { question }, form.Press("convertButton", "No"));
                Assert.Equal("old", File.ReadAllText(epub));
                Assert.Equal(new[] { question, Created }, form.Press("convertButton", "Yes"));
            }
            using (var zip = new ZipFile(epub))
            {
                Assert.Equal("mimetype", zip[0].Name);
            }
            File.Delete(epub);
        }
    }
}
