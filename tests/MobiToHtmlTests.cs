using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MobiToEpub.Tests
{
    public class MobiToHtmlTests
    {
        [Fact]
        public void MobiToHtmlWritesTheBookAsCleanHtml()
        {
            using (var form = FormDriver.Open())
            {
                Assert.True((bool)form.Call("MOBItoHTML", FormDriver.Book("book.mobi")));
                string tempPath = form.Get<string>("Temp_Path");
                string[] htmlFiles = Directory.GetFiles(tempPath, "*.html");
                Assert.NotEmpty(htmlFiles);
                string html = File.ReadAllText(htmlFiles[0]);
                Assert.Contains("<h2>Chapter 1</h2>", html);
                Assert.DoesNotContain("<script", html);
                Assert.DoesNotContain("<a", html);
                Assert.StartsWith("Files written:", form.Get<Label>("statusLabel").Text);
                Directory.Delete(tempPath, true);
            }
        }

        [Fact]
        public void MobiToHtmlFailsOnAFileThatIsNotAMobiBook()
        {
            string notABook = Path.GetTempFileName();
            File.WriteAllText(notABook, "This is not a MOBI book.");
            using (var form = FormDriver.Open())
            {
                bool result = true;
                var messages = FormDriver.Answering(() => result = (bool)form.Call("MOBItoHTML", notABook));
                Assert.False(result);
                Assert.Equal(new[] { "Failed to convert this MOBI file." }, messages);
                Directory.Delete(form.Get<string>("Temp_Path"), true);
            }
            File.Delete(notABook);
        }
    }
}
