// Replacement for the SharpEpub library, which no registry here serves: written from ConvertForm.HTMLtoEPUB,
// its only caller. It packs a folder of HTML, images and CSS into an EPUB 2 file (zip by SharpZipLib).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace SharpEpub
{
    /// <summary>
    /// 目录的生成方式
    /// </summary>
    public enum TocOptions
    {
        /// <summary>
        /// 按 HTML 的 title 标签
        /// </summary>
        OPTION_IN_TOC,
        /// <summary>
        /// 按文件名
        /// </summary>
        OPTION_BY_FILENAME
    }

    /// <summary>
    /// Dublin Core 信息；没有设置的项目不写入（title、language除外）
    /// </summary>
    public class EpubMetadata
    {
        public string Creator { get; set; }
        public string Publisher { get; set; }
        public string Subject { get; set; }
        public string Date { get; set; }
        public string Rights { get; set; }
        public string Source { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Language { get; set; }
    }

    /// <summary>
    /// 书中的目录；""：与HTML文件放在一起
    /// </summary>
    public class EpubDirectories
    {
        public string ImageFolder { get; set; }
        public string CssFolder { get; set; }
    }

    /// <summary>
    /// 书的结构
    /// </summary>
    public class EpubStructure
    {
        public EpubDirectories Directories { get; private set; }

        public EpubStructure()
        {
            Directories = new EpubDirectories { ImageFolder = "images", CssFolder = "css" };
        }
    }

    /// <summary>
    /// 由目录中的HTML、图片和CSS文件创建EPUB
    /// </summary>
    public class Epub
    {
        static readonly XNamespace OPF = "http://www.idpf.org/2007/opf";
        static readonly XNamespace DC = "http://purl.org/dc/elements/1.1/";
        static readonly XNamespace NCX = "http://www.daisy.org/z3986/2005/ncx/";
        const string Container = "<?xml version=\"1.0\"?><container version=\"1.0\" xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\">"
            + "<rootfiles><rootfile full-path=\"OEBPS/content.opf\" media-type=\"application/oebps-package+xml\"/></rootfiles></container>";

        static readonly Dictionary<string, string> MediaTypes = new Dictionary<string, string>
        {
            {".htm", "application/xhtml+xml"}, {".html", "application/xhtml+xml"}, {".xhtml", "application/xhtml+xml"},
            {".jpg", "image/jpeg"}, {".jpeg", "image/jpeg"}, {".png", "image/png"}, {".gif", "image/gif"},
            {".bmp", "image/bmp"}, {".svg", "image/svg+xml"}, {".css", "text/css"}
        };

        string sourcePath;
        TocOptions tocOption;

        public EpubMetadata Metadata { get; private set; }
        public EpubStructure Structure { get; private set; }
        public SearchOption DirectorySearchOption { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="path">HTML文件所在的目录</param>
        /// <param name="option">目录的生成方式</param>
        public Epub(string path, TocOptions option)
        {
            sourcePath = Path.GetFullPath(path);
            tocOption = option;
            Metadata = new EpubMetadata();
            Structure = new EpubStructure();
            DirectorySearchOption = SearchOption.TopDirectoryOnly;
        }

        /// <summary>
        /// 创建 EPUB 文件
        /// </summary>
        /// <param name="filename"></param>
        public void BuildToFile(string filename)
        {
            // 书中的文件：OEBPS 中的路径 → 源文件
            var files = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string file in Directory.GetFiles(sourcePath, "*", DirectorySearchOption))
            {
                string extension = Path.GetExtension(file).ToLower();
                if (MediaTypes.ContainsKey(extension))
                {
                    string folder = MediaTypes[extension].StartsWith("image/") ? Structure.Directories.ImageFolder
                        : extension == ".css" ? Structure.Directories.CssFolder : "";
                    string name = String.IsNullOrEmpty(folder) ? file.Substring(sourcePath.Length + 1) : Path.Combine(folder, Path.GetFileName(file));
                    files[name.Replace('\\', '/')] = file;
                }
            }

            var manifest = new XElement(OPF + "manifest", new XElement(OPF + "item",
                new XAttribute("id", "ncx"), new XAttribute("href", "toc.ncx"), new XAttribute("media-type", "application/x-dtbncx+xml")));
            var spine = new XElement(OPF + "spine", new XAttribute("toc", "ncx"));
            var navMap = new XElement(NCX + "navMap");
            int index = 0;
            foreach (var file in files)
            {
                index += 1;
                string id = "item" + index;
                string mediaType = MediaTypes[Path.GetExtension(file.Key).ToLower()];
                manifest.Add(new XElement(OPF + "item", new XAttribute("id", id), new XAttribute("href", file.Key), new XAttribute("media-type", mediaType)));
                if (mediaType == "application/xhtml+xml")
                {
                    spine.Add(new XElement(OPF + "itemref", new XAttribute("idref", id)));
                    navMap.Add(new XElement(NCX + "navPoint", new XAttribute("id", "nav" + index), new XAttribute("playOrder", spine.Elements().Count()),
                        new XElement(NCX + "navLabel", new XElement(NCX + "text", TocLabel(file.Value))),
                        new XElement(NCX + "content", new XAttribute("src", file.Key))));
                }
            }

            string identifier = "urn:uuid:" + Guid.NewGuid();
            string title = String.IsNullOrEmpty(Metadata.Title) ? "Untitled" : Metadata.Title;
            var metadata = new XElement(OPF + "metadata", new XAttribute(XNamespace.Xmlns + "dc", DC),
                new XElement(DC + "identifier", new XAttribute("id", "BookId"), identifier),
                new XElement(DC + "title", title),
                new XElement(DC + "language", String.IsNullOrEmpty(Metadata.Language) ? "en" : Metadata.Language));
            var optional = new[] {
                new { Name = "creator", Value = Metadata.Creator }, new { Name = "publisher", Value = Metadata.Publisher },
                new { Name = "subject", Value = Metadata.Subject }, new { Name = "date", Value = Metadata.Date },
                new { Name = "rights", Value = Metadata.Rights }, new { Name = "source", Value = Metadata.Source },
                new { Name = "description", Value = Metadata.Description } };
            foreach (var item in optional.Where(i => String.IsNullOrEmpty(i.Value) == false))
            {
                metadata.Add(new XElement(DC + item.Name, item.Value));
            }

            var opf = new XDocument(new XElement(OPF + "package", new XAttribute("version", "2.0"), new XAttribute("unique-identifier", "BookId"),
                metadata, manifest, spine));
            var ncx = new XDocument(new XElement(NCX + "ncx", new XAttribute("version", "2005-1"),
                new XElement(NCX + "head", new XElement(NCX + "meta", new XAttribute("name", "dtb:uid"), new XAttribute("content", identifier))),
                new XElement(NCX + "docTitle", new XElement(NCX + "text", title)),
                navMap));
            using (var zip = new ZipOutputStream(File.Create(filename)))
            {
                zip.UseZip64 = UseZip64.Off;

                // mimetype 必须是第一个文件，且不压缩
                byte[] mimetype = Encoding.ASCII.GetBytes("application/epub+zip");
                var crc = new Crc32();
                crc.Update(mimetype);
                zip.PutNextEntry(new ZipEntry("mimetype") { CompressionMethod = CompressionMethod.Stored, Size = mimetype.Length, Crc = crc.Value });
                zip.Write(mimetype, 0, mimetype.Length);

                AddEntry(zip, "META-INF/container.xml", Encoding.UTF8.GetBytes(Container));
                AddEntry(zip, "OEBPS/content.opf", Encoding.UTF8.GetBytes(opf.ToString()));
                AddEntry(zip, "OEBPS/toc.ncx", Encoding.UTF8.GetBytes(ncx.ToString()));
                foreach (var file in files)
                {
                    AddEntry(zip, "OEBPS/" + file.Key, File.ReadAllBytes(file.Value));
                }
            }
        }

        /// <summary>
        /// 目录中的名称：title 标签的文字或文件名
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        string TocLabel(string filename)
        {
            if (tocOption == TocOptions.OPTION_IN_TOC)
            {
                var match = Regex.Match(File.ReadAllText(filename), @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                string title = WebUtility.HtmlDecode(match.Groups[1].Value).Trim();
                if (title != "")
                {
                    return title;
                }
            }
            return Path.GetFileName(filename);
        }

        static void AddEntry(ZipOutputStream zip, string name, byte[] content)
        {
            zip.PutNextEntry(new ZipEntry(name));
            zip.Write(content, 0, content.Length);
        }
    }
}
