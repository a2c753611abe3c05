using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MobiToEpub.Tests
{
    public class ConvertFormTests
    {
        static readonly string[] MetadataInputs = { "creatorTextBox", "publisherTextBox", "subjectTextBox", "dateTextBox",
            "rightsTextBox", "sourceTextBox", "titleTextBox", "descriptionTextBox", "languageComboBox" };

        [Fact]
        public void StartShowsTheWindowWithLanguagesAndMetadataDisabled()
        {
            using (var form = FormDriver.Open())
            {
                Assert.Equal("MOBI to EPUB", form.Text);
                Assert.NotNull(form.Icon);
                var languages = form.Get<ComboBox>("languageComboBox").Items.Cast<string>().ToList();
                Assert.Equal(149, languages.Count);
                Assert.Equal(new[] { "", "English", "Abkhazian" }, languages.Take(3));
                Assert.Equal("Zulu", languages.Last());
                Assert.All(MetadataInputs, name => Assert.False(form.Get<Control>(name).Enabled));
            }
        }

        [Fact]
        public void IncludeMetadataEnablesAndDisablesTheInputs()
        {
            using (var form = FormDriver.Open())
            {
                var checkBox = form.Get<CheckBox>("metadataCheckBox");
                checkBox.Checked = true;
                Assert.All(MetadataInputs, name => Assert.True(form.Get<Control>(name).Enabled));
                checkBox.Checked = false;
                Assert.All(MetadataInputs, name => Assert.False(form.Get<Control>(name).Enabled));
            }
        }

        [Fact]
        public void SaveAsPutsTheChosenNameInEpubFile()
        {
            string epub = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".epub");
            using (var form = FormDriver.Open())
            {
                form.Choose("epubButton", "saveFileDialog", epub);
                Assert.Equal(epub, form.Get<TextBox>("epubTextBox").Text);
            }
        }

        [Fact]
        public void ConvertChecksItsInputsInOrder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (var form = FormDriver.Open())
            {
                var mobi = form.Get<TextBox>("mobiTextBox");
                var epub = form.Get<TextBox>("epubTextBox");
                Assert.Equal(new[] { "Please select a MOBI file." }, form.Press("convertButton"));
                mobi.Text = Path.Combine(folder, "missing.mobi");
                Assert.Equal(new[] { "The MOBI file does not exists." }, form.Press("convertButton"));
                mobi.Text = FormDriver.Book("book.mobi");
                Assert.Equal(new[] { "Please input a EPUB file name." }, form.Press("convertButton"));
                epub.Text = Path.Combine(folder, "book.txt");
                Assert.Equal(new[] { "The file extension of EPUB file must be \".epub\"." }, form.Press("convertButton"));
                Assert.Empty(Directory.GetFiles(folder));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CloseClosesTheWindowAndAsksFirstWhileConverting()
        {
            using (var form = FormDriver.Open())
            {
                form.Get<Button>("convertButton").Enabled = false;
                Assert.Equal(new[] { "File conversion is not complete, do you want to quit?" }, form.Press("closeButton", "No"));
                Assert.True(form.Visible);
                form.Get<Button>("convertButton").Enabled = true;
                Assert.Empty(form.Press("closeButton"));
                Assert.False(form.Visible);
            }
        }
    }
}
