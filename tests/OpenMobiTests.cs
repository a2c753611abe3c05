using System;
using System.IO;
using System.Windows.Forms;
using brivolin;
using Xunit;

namespace MobiToEpub.Tests
{
    public class OpenMobiTests
    {
        static readonly string[] Fields = { "creatorTextBox", "publisherTextBox", "subjectTextBox", "dateTextBox",
            "rightsTextBox", "sourceTextBox", "titleTextBox", "descriptionTextBox" };

        static string[] Read(ConvertForm form)
        {
            return Array.ConvertAll(Fields, name => form.Get<TextBox>(name).Text);
        }

        [Fact]
        public void OpenFillsThePathsAndEveryFieldThroughClearHTML()
        {
            using (var form = FormDriver.Open())
            {
                form.Choose("mobiButton", "openFileDialog", FormDriver.Book("book.mobi"));
                Assert.Equal(FormDriver.Book("book.mobi"), form.Get<TextBox>("mobiTextBox").Text);
                Assert.Equal(FormDriver.Book("book.epub"), form.Get<TextBox>("epubTextBox").Text);
                Assert.Equal(new[] { "Jane Doe", "Brivolin Press", "Fiction", "2020-05-01", "All rights reserved", "Library",
                    "The Updated Title", "A small caf book" }, Read(form));
            }
        }

        [Fact]
        public void OpenLeavesTheRecordsABookLacksEmpty()
        {
            using (var form = FormDriver.Open())
            {
                form.Choose("mobiButton", "openFileDialog", FormDriver.Book("sparse.mobi"));
                Assert.Equal(new[] { "", "", "", "", "", "", "Only A Title", "Just a description" }, Read(form));
            }
        }

        [Fact]
        public void OpenClearsTheFieldsForAFileThatIsNotAMobiBook()
        {
            string notABook = Path.GetTempFileName();
            File.WriteAllText(notABook, "This is not a MOBI book, only some text that is long enough to hold a header.".PadRight(300, '.'));
            using (var form = FormDriver.Open())
            {
                form.Choose("mobiButton", "openFileDialog", FormDriver.Book("book.mobi"));
                form.Choose("mobiButton", "openFileDialog", notABook);
                Assert.All(Read(form), text => Assert.Equal("", text));
            }
            File.Delete(notABook);
        }
    }
}
