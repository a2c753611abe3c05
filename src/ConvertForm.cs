using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SharpEpub;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace brivolin
{
    /// <summary>
    /// 窗口：MOBI to EPUB
    /// </summary>
    public class ConvertForm : Form
    {
        string MOBI_Filename;
        string MOBI_Title;
        string Temp_Path;

        string[,] arrayLanguages;

        Encoding MOBI_currentEncoding;

        /// <summary>
        /// 获取临时文件目录
        /// </summary>
        /// <returns></returns>
        public string GetTempDirectory()
        {
            string tempDirectory = System.IO.Path.GetRandomFileName();
            tempDirectory = System.IO.Path.Combine(Path.GetTempPath(), tempDirectory);
            Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public ConvertForm()
        {
            MOBI_Filename = "";
            MOBI_Title = "";
            Temp_Path = "";

            // 初始化可选的语言
            arrayLanguages = new string[148, 2]{
                {"English", "en"},//English (English)
                {"Abkhazian", "ab"},//Abkhazian (аҧсуа бызшәа, аҧсшәа)
                {"Afar", "aa"},//Afar (Afaraf)
                {"Afrikaans", "af"},//Afrikaans (Afrikaans)
                {"Albanian", "sq"},//Albanian (shqip)
                {"Amharic", "am"},//Amharic (አማርኛ)
                {"Arabic", "ar"},//Arabic (‫العربية‬‎)
                {"Aragonese", "an"},//Aragonese (Aragonés)
                {"Armenian", "hy"},//Armenian (Հայերեն)
                {"Assamese", "as"},//Assamese (অসমীয়া)
                {"Aymara", "ay"},//Aymara (aymar aru)
                {"Azerbaijani", "az"},//Azerbaijani (azərbaycan dili)
                {"Bashkir", "ba"},//Bashkir (башҡорт теле)
                {"Basque", "eu"},//Basque (euskara, euskera)
                {"Bengali (Bangla)", "bn"},//Bengali (Bangla) (বাংলা)
                {"Bhutani", "dz"},//Bhutani (Dzongkha)
                {"Bihari", "bh"},//Bihari (भोजपुरी)
                {"Bislama", "bi"},//Bislama (Bislama)
                {"Breton", "br"},//Breton (brezhoneg)
                {"Bulgarian", "bg"},//Bulgarian (български език)
                {"Burmese", "my"},//Burmese (Myanmasa, Bamar)
                {"Byelorussian (Belarusian)", "be"},//Byelorussian (Belarusian) (беларуская мова)
                {"Cambodian", "km"},//Cambodian (ភាសាខ្មែរ)
                {"Catalan", "ca"},//Catalan (català)
                {"Chinese", "zh"},//Chinese (中文（简体）, 中文（繁體）)
                {"Chinese (Simplified)", "zh-Hans"},
                {"Chinese (Traditional)", "zh-Hant"},
                {"Corsican", "co"},//Corsican (corsu, lingua corsa)
                {"Croatian", "hr"},//Croatian (hrvatski jezik)
                {"Czech", "cs"},//Czech (čeština, český jazyk)
                {"Danish", "da"},//Danish (dansk)
                {"Dutch", "nl"},//Dutch (Nederlands)
                {"English", "en"},//English (English)
                {"Esperanto", "eo"},//Esperanto (esperanto)
                {"Estonian", "et"},//Estonian (Eesti keel)
                {"Faeroese", "fo"},//Faeroese (Føroyskt)
                {"Farsi", "fa"},//Farsi (‫فارسی‬‎)
                {"Fiji", "fj"},//Fiji (Vakaviti)
                {"Finnish", "fi"},//Finnish (suomi, suomen kieli)
                {"French", "fr"},//French (français, langue française)
                {"Frisian", "fy"},//Frisian (Frysk)
                {"Galician", "gl"},//Galician (galego)
                {"Gaelic (Scottish)", "gd"},//Gaelic (Scottish) (Gaeilge)
                {"Gaelic (Manx)", "gv"},//Gaelic (Manx) (Gaelg, Gailck)
                {"Georgian", "ka"},//Georgian (ქართული)
                {"German", "de"},//German (Deutsch)
                {"Greek", "el"},//Greek (ελληνικά)
                {"Greenlandic", "kl"},//Greenlandic (kalaallisut, kalaallit oqaasii)
                {"Guarani", "gn"},//Guarani (Avañe'ẽ)
                {"Gujarati", "gu"},//Gujarati (ગુજરાતી)
                {"Haitian Creole", "ht"},//Haitian Creole (Kreyòl ayisyen)
                {"Hausa", "ha"},//Hausa (‫هَوُسَ‬‎)
                {"Hebrew", "he"},//Hebrew (עברית)
                {"Hindi", "hi"},//Hindi (हिन्दी, हिंदी)
                {"Hungarian", "hu"},//Hungarian (magyar)
                {"Icelandic", "is"},//Icelandic (Íslenska)
                {"Ido", "io"},//Ido (Ido)
                {"Indonesian", "id"},//Indonesian (Bahasa Indonesia)
                {"Interlingua", "ia"},//Interlingua (Interlingua)
                {"Interlingue", "ie"},//Interlingue (Interlingue)
                {"Inuktitut", "iu"},//Inuktitut (ᐃᓄᒃᑎᑐᑦ, inuktitut)
                {"Inupiak", "ik"},//Inupiak (Iñupiaq, Iñupiatun)
                {"Irish", "ga"},//Irish (Gaeilge)
                {"Italian", "it"},//Italian (italiano, lingua italiana)
                {"Japanese", "ja"},//Japanese (日本語 (にほんご))
                {"Javanese", "jv"},//Javanese (basa Jawa)
                {"Kannada", "kn"},//Kannada (ಕನ್ನಡ)
                {"Kashmiri", "ks"},//Kashmiri (कश्मीरी, ‫كشميري‬‎)
                {"Kazakh", "kk"},//Kazakh (қазақ тілі)
                {"Kinyarwanda (Ruanda)", "rw"},//Kinyarwanda (Ruanda) (Ikinyarwanda)
                {"Kirghiz", "ky"},//Kirghiz (Kırgızca)
                {"Kirundi (Rundi)", "rn"},//Kirundi (Rundi) (Ikirundi)
                {"Korean", "ko"},//Korean (한국어 (韓國語))
                {"Kurdish", "ku"},//Kurdish (Kurdî, ‫كوردی‬‎)
                {"Laothian", "lo"},//Laothian (ພາສາລາວ)
                {"Latin", "la"},//Latin (latine)
                {"Latvian (Lettish)", "lv"},//Latvian (Lettish) (latviešu valoda)
                {"Limburgish (Limburger)", "li"},//Limburgish (Limburger) (Limburgs)
                {"Lingala", "ln"},//Lingala (Lingála)
                {"Lithuanian", "lt"},//Lithuanian (lietuvių kalba)
                {"Macedonian", "mk"},//Macedonian (македонски јазик)
                {"Malagasy", "mg"},//Malagasy (fiteny malagasy)
                {"Malay", "ms"},//Malay (bahasa Melayu, ‫بهاس ملايو‬‎)
                {"Malayalam", "ml"},//Malayalam (മലയാളം)
                {"Maltese", "mt"},//Maltese (Malti)
                {"Maori", "mi"},//Maori (te reo Māori)
                {"Marathi", "mr"},//Marathi (मराठी)
                {"Moldavian", "mo"},//Moldavian (limba moldovenească)
                {"Mongolian", "mn"},//Mongolian (монгол)
                {"Nauru", "na"},//Nauru (Ekakairũ Naoero)
                {"Nepali", "ne"},//Nepali (नेपाली)
                {"Norwegian", "no"},//Norwegian (Norsk)
                {"Occitan", "oc"},//Occitan (occitan, lenga d&#180;òc)
                {"Oriya", "or"},//Oriya (ଓଡ଼ିଆ)
                {"Oromo (Afaan Oromo)", "om"},//Oromo (Afaan Oromo) (Afaan Oromoo)
                {"Pashto (Pushto)", "ps"},//Pashto (Pushto) (‫پښتو‬‎)
                {"Polish", "pl"},//Polish (język polski, polszczyzna)
                {"Portuguese", "pt"},//Portuguese (português, língua portuguesa)
                {"Punjabi", "pa"},//Punjabi (ਪੰਜਾਬੀ)
                {"Quechua", "qu"},//Quechua (Runa Simi, Kichwa)
                {"Rhaeto-Romance", "rm"},//Rhaeto-Romance (rumantsch grischun)
                {"Romanian", "ro"},//Romanian (limba română)
                {"Russian", "ru"},//Russian (русский язык)
                {"Samoan", "sm"},//Samoan (gagana fa&#180;a Samoa)
                {"Sangro", "sg"},//Sangro (yângâ tî sängö)
                {"Sanskrit", "sa"},//Sanskrit (संस्कृतम्)
                {"Serbian", "sr"},//Serbian (српски језик)
                {"Serbo-Croatian", "sh"},//Serbo-Croatian (srpskohrvatski језик, српскохрватски језик)
                {"Sesotho", "st"},//Sesotho (seSotho)
                {"Setswana", "tn"},//Setswana (Setswana)
                {"Shona", "sn"},//Shona (chiShona)
                {"Sichuan Yi", "ii"},//Sichuan Yi (ꆇꉙ)
                {"Sindhi", "sd"},//Sindhi (सिन्धी, ‫سنڌي، سندھی‬‎)
                {"Sinhalese", "si"},//Sinhalese (සිංහල)
                {"Siswati", "ss"},//Siswati (SiSwati)
                {"Slovak", "sk"},//Slovak (slovenčina, slovenský jazyk)
                {"Slovenian", "sl"},//Slovenian (slovenski jezik, slovenščina)
                {"Somali", "so"},//Somali (Soomaaliga, af Soomaali)
                {"Spanish", "es"},//Spanish (español)
                {"Sundanese", "su"},//Sundanese (Basa Sunda)
                {"Swahili (Kiswahili)", "sw"},//Swahili (Kiswahili)
                {"Swedish", "sv"},//Swedish (svenska)
                {"Tagalog", "tl"},//Tagalog (Wikang Tagalog)
                {"Tajik", "tg"},//Tajik (Тоҷикӣ, toçikī, ‫تاجیکی‬‎)
                {"Tamil", "ta"},//Tamil (தமிழ்)
                {"Tatar", "tt"},//Tatar (Tatar, Татар)
                {"Telugu", "te"},//Telugu (తెలుగు)
                {"Thai", "th"},//Thai (ไทย, ภาษาไทย)
                {"Tibetan", "bo"},//Tibetan (‫ّ‬‎)
                {"Tigrinya", "ti"},//Tigrinya (ትግርኛ)
                {"Tonga", "to"},//Tonga (faka Tonga)
                {"Tsonga", "ts"},//Tsonga (xiTsonga)
                {"Turkish", "tr"},//Turkish (Türkçe)
                {"Turkmen", "tk"},//Turkmen (Türkmençe)
                {"Twi", "tw"},//Twi (Twi)
                {"Uighur", "ug"},//Uighur (Uyƣurqə, ‏ئۇيغۇرچە‬‎)
                {"Ukrainian", "uk"},//Ukrainian (українська мова)
                {"Urdu", "ur"},//Urdu (‫اردو‬‎)
                {"Uzbek", "uz"},//Uzbek (Oʻzbek, Ўзбек, ‫أۇزبېك‬‎)
                {"Vietnamese", "vi"},//Vietnamese (Tiếng Việt)
                {"Volapük", "vo"},//Volapük (Volapük)
                {"Wallon", "wa"},//Wallon (walon)
                {"Welsh", "cy"},//Welsh (Cymraeg)
                {"Wolof", "wo"},//Wolof (Wollof)
                {"Xhosa", "xh"},//Xhosa (isiXhosa)
                {"Yiddish", "yi"},//Yiddish (ייִדיש)
                {"Yoruba", "yo"},//Yoruba (Yorùbá)
                {"Zulu", "zu"}//Zulu (isiZulu)
            };

            InitializeComponent();

            // 初始化“语言”组合列表
            languageComboBox.Items.Clear();
            languageComboBox.Items.Add("");
            for (int i = 0; i < arrayLanguages.GetLength(0); i++)
            {
                languageComboBox.Items.Add(arrayLanguages[i, 0]);
            }
            languageComboBox.SelectedIndex = 0;

            // 显示/隐藏Metadata输入
            metadataCheckBox_CheckedChanged(null, null);
        }

        /// <summary>
        /// 关闭窗口的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            if (convertButton.Enabled == false)
            {
                if (MessageBox.Show("File conversion is not complete, do you want to quit?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            Close();
        }

        /// <summary>
        /// 打开网址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void homepageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(homepageLinkLabel.Text);
        }

        /// <summary>
        /// 打开“MOBI”文件的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mobiButton_Click(object sender, EventArgs e)
        {
            // 调用“打开文件”窗口
            openFileDialog.FileName = mobiTextBox.Text;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // 显示文件名并自动填入EPUB文件名
            mobiTextBox.Text = openFileDialog.FileName;
            epubTextBox.Text = System.IO.Path.ChangeExtension(openFileDialog.FileName, "epub");

            // 从MOBI文件中获取相关信息
            OpenMobi(openFileDialog.FileName);
        }

        /// <summary>
        /// 从MOBI文件中获取相关信息
        /// </summary>
        /// <param name="filename"></param>
        private void OpenMobi(string filename)
        {
            // 清除以下项目的信息
            creatorTextBox.Text = "";
            dateTextBox.Text = "";
            publisherTextBox.Text = "";
            rightsTextBox.Text = "";
            sourceTextBox.Text = "";
            subjectTextBox.Text = "";
            titleTextBox.Text = "";
            descriptionTextBox.Text = "";
            ShowSatus("");
            languageComboBox.SelectedIndex = 0;

            // 获取MOBI文件的相关信息
            try
            {
                var mymobi = new MobiMetadataReader.Net.Metadata.MobiMetadata(filename);
                creatorTextBox.Text = ClearHTML(mymobi.MobiHeader.EXTHHeader.Author);
                publisherTextBox.Text = ClearHTML(mymobi.MobiHeader.EXTHHeader.Publisher);
                subjectTextBox.Text = ClearHTML(mymobi.MobiHeader.EXTHHeader.Subject);
                dateTextBox.Text = ClearHTML(mymobi.MobiHeader.EXTHHeader.PublishedDate);
                rightsTextBox.Text = ClearHTML(mymobi.MobiHeader.EXTHHeader.Rights);
                sourceTextBox.Text = ClearHTML(mymobi.MobiHeader.EXTHHeader.Source);
                titleTextBox.Text = ClearHTML(mymobi.MobiHeader.EXTHHeader.UpdatedTitle);
                descriptionTextBox.Text = ClearHTML(mymobi.MobiHeader.EXTHHeader.Description);
            }
            catch { }
        }

        /// <summary>
        /// 指定“EPUB”文件名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void epubButton_Click(object sender, EventArgs e)
        {
            // 调用“另存为”窗口
            saveFileDialog.FileName = epubTextBox.Text;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // 显示指定文件名
            epubTextBox.Text = saveFileDialog.FileName;
        }

        /// <summary>
        /// 转换文件的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void convertButton_Click(object sender, EventArgs e)
        {
            mobiTextBox.Text = mobiTextBox.Text.Trim();
            epubTextBox.Text = epubTextBox.Text.Trim();

            string filename与非中文_mobi = mobiTextBox.Text;
            string filename与非中文_epub = epubTextBox.Text;

            // MOBI文件检查
            if (String.IsNullOrEmpty(filename与非中文_mobi))
            {
                MessageBox.Show("Please select a MOBI file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (File.Exists(filename与非中文_mobi) == false)
            {
                MessageBox.Show("The MOBI file does not exists.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // EPUB文件检查
            if (String.IsNullOrEmpty(filename与非中文_epub))
            {
                MessageBox.Show("Please input a EPUB file name.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (System.IO.Path.GetExtension(filename与非中文_epub).ToLower() != "." + saveFileDialog.DefaultExt)
            {
                MessageBox.Show("The file extension of EPUB file must be \"." + saveFileDialog.DefaultExt + "\".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (File.Exists(filename与非中文_epub))
            {
                if (MessageBox.Show("The EPUB file \"" + filename与非中文_epub + "\" already exists, do you want to overwrite it?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                try
                {
                    File.Delete(filename与非中文_epub);
                }
                catch { }
                if (File.Exists(filename与非中文_epub))
                {
                    MessageBox.Show("Failed to overwrite \"." + filename与非中文_epub + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            mobiGroupBox.Enabled = false;
            epubGroupBox.Enabled = false;
            metadataGroupBox.Enabled = false;
            tocGroupBox.Enabled = false;
            convertButton.Enabled = false;

            // 初始化
            Temp_Path = "";
            MOBI_currentEncoding = null;

            // 判断MOBI文件的字符集
            try
            {
                var sr = new StreamReader(filename与非中文_mobi);
                MOBI_currentEncoding = sr.CurrentEncoding;
                sr.Close();
            }
            catch { }

            try
            {
                if (MOBItoHTML(filename与非中文_mobi) == false)
                {
                    return;
                }
                if (HTMLtoEPUB(filename与非中文_epub) == false)
                {
                    return;
                }
            }
            finally
            {
                mobiGroupBox.Enabled = true;
                epubGroupBox.Enabled = true;
                metadataGroupBox.Enabled = true;
                tocGroupBox.Enabled = true;
                convertButton.Enabled = true;

                // 删除临时文件
                if (Directory.Exists(Temp_Path))
                {
                    try
                    {
                        Directory.Delete(Temp_Path, true);
                    }
                    catch { }
                }
            }

            if (File.Exists(filename与非中文_epub))
            {
                var newFileinfo = new System.IO.FileInfo(filename与非中文_epub);
                if (newFileinfo.Length < 1024)
                {
                    try
                    {
                        File.Delete(filename与非中文_epub);
                    }
                    catch { }
                }
                else
                {
                    MessageBox.Show("The EPUB file has be successfully created.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 显示状态
        /// </summary>
        /// <param name="message"></param>
        private void ShowSatus(string message)
        {
            statusLabel.Text = message;
            Application.DoEvents();
        }

        /// <summary>
        /// MOBI转HTML
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>true：成功；false；失败</returns>
        private bool MOBItoHTML(string filename)
        {
            MOBI_Filename = filename;
            MOBI_Title = Path.GetFileNameWithoutExtension(filename);

            ShowSatus("Opening...");
            bool bSuccess = false;
            try
            {
                Temp_Path = GetTempDirectory();

                // 创建新进程
                var processStartInfo = new System.Diagnostics.ProcessStartInfo();
                processStartInfo.FileName = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\mobi2html.exe";
                if (File.Exists(processStartInfo.FileName) == false)
                {
                    MessageBox.Show(this, "Could not convert.", "Stop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                processStartInfo.Arguments = string.Format("\"{0}\" \"{1}\"", MOBI_Filename, Temp_Path);

                processStartInfo.CreateNoWindow = true;
                processStartInfo.ErrorDialog = false;
                processStartInfo.UseShellExecute = false;
                processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                processStartInfo.RedirectStandardOutput = true;
                processStartInfo.RedirectStandardInput = false;
                processStartInfo.RedirectStandardError = true;

                System.Diagnostics.Process p = System.Diagnostics.Process.Start(processStartInfo);
                p.PriorityClass = System.Diagnostics.ProcessPriorityClass.High;

                // 显示进程中的STDERR
                System.IO.StreamReader errReader = p.StandardError;
                string sLine;
                while ((sLine = errReader.ReadLine()) != null)
                {
                    if (sLine != "")
                    {
                        ShowSatus(sLine);
                    }
                }
                // 释放进程
                p.Close();
                p = null;

                // 格式化HTML文件，并重命名含Unicode符号的HTML文件
                try
                {
                    var di = new DirectoryInfo(Temp_Path);
                    var fileInfos = di.GetFiles("*", System.IO.SearchOption.TopDirectoryOnly);
                    int COUNT_HTML = 0;
                    long filelength = 0;
                    foreach (var fileinfo in fileInfos)
                    {
                        string filename_extension = fileinfo.Extension.ToLower();

                        // HTML文件
                        if (filename_extension == ".htm" || filename_extension == ".html")
                        {
                            COUNT_HTML += 1;

                            FormatHTML(fileinfo.FullName, out filelength);
                            if (bSuccess == false)
                            {
                                if (filelength > 200)
                                {
                                    bSuccess = true;
                                }
                            }

                            if (IsUnicode(fileinfo.FullName))
                            {
                                string filename_new = Path.GetDirectoryName(fileinfo.FullName) + @"\" + @"index-" + COUNT_HTML.ToString() + filename_extension;
                                File.Move(fileinfo.FullName, filename_new);
                            }
                        }
                    }
                }
                catch { }

                // 此MOBI文件无法被转换
                if (bSuccess == false)
                {
                    MessageBox.Show("Failed to convert this MOBI file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ShowSatus("Failed");
            }

            return bSuccess;
        }

        /// <summary>
        /// 清除字符串中的 Unicode 符号
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private string ClearUnicode(string line)
        {
            if (StartAsUnicode(line))
            {
                return "";
            }
            string NaN_or_others = "";
            try
            {
                bool isNaNorUnicodeStart = false;
                char[] chars = line.ToArray();
                int CharToInt = Convert.ToInt32(Convert.ToChar(128));
                NaN_or_others = "";
                for (int charIndex = 0; charIndex < chars.Length; charIndex++)
                {
                    isNaNorUnicodeStart = false;
                    try
                    {
                        if (Convert.ToInt32(chars[charIndex]) >= CharToInt)
                        {
                            NaN_or_others += " ";
                            isNaNorUnicodeStart = true;
                        }
                    }
                    catch { }
                    if (isNaNorUnicodeStart == false)
                    {
                        NaN_or_others += chars[charIndex];
                    }
                }
            }
            catch { }
            return NaN_or_others;
        }

        /// <summary>
        /// 判断开头是否由 Unicode 符号开始
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>true：开头是Unicode符号；false：开头不是Unicode符号</returns>
        private bool StartAsUnicode(string filename)
        {
            char[] chars = filename.ToArray();
            int CharToInt = Convert.ToInt32(Convert.ToChar(128));
            if (chars.Length <= 0)
            {
                return false;
            }
            return (Convert.ToInt32(chars[0]) >= CharToInt);
        }

        /// <summary>
        /// 判断文件名中是否包含 Unicode 符号
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>true：全部或部分是Unicode符号；false：没有一个是Unicode符号</returns>
        private bool IsUnicode(string filename)
        {
            char[] chars = filename.ToArray();
            int CharToInt = Convert.ToInt32(Convert.ToChar(128));

            for (int charIndex = 0; charIndex < chars.Length; charIndex++)
            {
                try
                {
                    if (Convert.ToInt32(chars[charIndex]) >= CharToInt)
                    {
                        return true;
                    }
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// 有条件地格式化 HTML 文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="filelength"></param>
        private void FormatHTML(string filename, out long filelength)
        {
            filelength = 0;
            if (File.Exists(filename))
            {
                var fileinfo = new System.IO.FileInfo(filename);
                filelength = fileinfo.Length;
                if (filelength > 200)
                {
                    // 清除 script 标签和链接标签
                    try
                    {
                        string text = File.ReadAllText(filename);
                        text = Regex.Replace(text, @"<script[^>]*?>.*?</script>", "", RegexOptions.IgnoreCase);
                        text = Regex.Replace(text, @"<a[^>]*?>", "", RegexOptions.IgnoreCase);
                        text = text.Replace("</a>", "");
                        File.WriteAllText(filename, text);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 清除 HTML 代码
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string ClearHTML(string text)
        {
            text = Regex.Replace(text, @"<(.|\n)*?>", " ").Trim();
            text = ClearUnicode(text).Trim();
            while (text.IndexOf("  ") > 0)
            {
                text = text.Replace("  ", " ").Trim();
            }
            return text;
        }

        /// <summary>
        /// HTML转EPUB
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>true：成功；false；失败</returns>
        private bool HTMLtoEPUB(string filename)
        {
            ShowSatus("Converting...");
            bool result = false;
            try
            {
                Epub myEPUB = new Epub(Temp_Path,
                    (byfilenameRadioButton.Checked ? TocOptions.OPTION_BY_FILENAME : TocOptions.OPTION_IN_TOC));

                if (metadataCheckBox.Checked)
                {
                    // 清除Metadata中的HTML代码
                    creatorTextBox.Text = ClearHTML(creatorTextBox.Text);
                    publisherTextBox.Text = ClearHTML(publisherTextBox.Text);
                    subjectTextBox.Text = ClearHTML(subjectTextBox.Text);
                    dateTextBox.Text = ClearHTML(dateTextBox.Text);
                    rightsTextBox.Text = ClearHTML(rightsTextBox.Text);
                    sourceTextBox.Text = ClearHTML(sourceTextBox.Text);
                    titleTextBox.Text = ClearHTML(titleTextBox.Text);
                    descriptionTextBox.Text = ClearHTML(descriptionTextBox.Text);

                    // Metadata
                    if (String.IsNullOrEmpty(creatorTextBox.Text) == false)
                    {
                        myEPUB.Metadata.Creator = creatorTextBox.Text;
                    }
                    if (String.IsNullOrEmpty(publisherTextBox.Text) == false)
                    {
                        myEPUB.Metadata.Publisher = publisherTextBox.Text;
                    }
                    if (String.IsNullOrEmpty(subjectTextBox.Text) == false)
                    {
                        myEPUB.Metadata.Subject = subjectTextBox.Text;
                    }
                    if (String.IsNullOrEmpty(dateTextBox.Text) == false)
                    {
                        myEPUB.Metadata.Date = dateTextBox.Text;
                    }
                    if (String.IsNullOrEmpty(rightsTextBox.Text) == false)
                    {
                        myEPUB.Metadata.Rights = rightsTextBox.Text;
                    }
                    if (String.IsNullOrEmpty(sourceTextBox.Text) == false)
                    {
                        myEPUB.Metadata.Source = sourceTextBox.Text;
                    }
                    if (String.IsNullOrEmpty(titleTextBox.Text) == false)
                    {
                        myEPUB.Metadata.Title = titleTextBox.Text;
                    }
                    if (String.IsNullOrEmpty(descriptionTextBox.Text) == false)
                    {
                        myEPUB.Metadata.Description = descriptionTextBox.Text;
                    }
                    try
                    {
                        if (languageComboBox.SelectedIndex > 0)
                        {
                            myEPUB.Metadata.Language = arrayLanguages[languageComboBox.SelectedIndex - 1, 1];
                        }
                    }
                    catch { }
                }

                // 搜索所有子目录，图片和CSS不放入子目录
                myEPUB.DirectorySearchOption = System.IO.SearchOption.AllDirectories;
                myEPUB.Structure.Directories.ImageFolder = "";
                myEPUB.Structure.Directories.CssFolder = "";

                // 创建 EPUB 文件
                myEPUB.BuildToFile(filename);

                // 判断 EPUB 是否已经生成，而且大于200字节
                if (File.Exists(filename))
                {
                    var fileinfo = new System.IO.FileInfo(filename);
                    if (fileinfo.Length > 200)
                    {
                        result = true;
                        ShowSatus("Done");
                    }
                }
            }
            catch
            {
                ShowSatus("Failed");
            }
            if (result == false)
            {
                MessageBox.Show("Failed to create EPUB file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// 显示/隐藏Metadata输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metadataCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            creatorTextBox.Enabled = metadataCheckBox.Checked;
            publisherTextBox.Enabled = creatorTextBox.Enabled;
            subjectTextBox.Enabled = creatorTextBox.Enabled;
            dateTextBox.Enabled = creatorTextBox.Enabled;
            rightsTextBox.Enabled = creatorTextBox.Enabled;
            sourceTextBox.Enabled = creatorTextBox.Enabled;
            titleTextBox.Enabled = creatorTextBox.Enabled;
            descriptionTextBox.Enabled = creatorTextBox.Enabled;
            languageComboBox.Enabled = creatorTextBox.Enabled;
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox mobiGroupBox;
        private System.Windows.Forms.TextBox mobiTextBox;
        private System.Windows.Forms.Button mobiButton;

        private System.Windows.Forms.GroupBox epubGroupBox;
        private System.Windows.Forms.Button epubButton;
        private System.Windows.Forms.TextBox epubTextBox;

        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.Label statusLabel;


        private System.Windows.Forms.LinkLabel homepageLinkLabel;
        private System.Windows.Forms.Button convertButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        private System.Windows.Forms.GroupBox metadataGroupBox;
        private System.Windows.Forms.TextBox rightsTextBox;
        private System.Windows.Forms.Label rightsLabel;
        private System.Windows.Forms.TextBox publisherTextBox;
        private System.Windows.Forms.Label publisherLabel;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox dateTextBox;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.TextBox creatorTextBox;
        private System.Windows.Forms.Label creatorLabel;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox subjectTextBox;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.TextBox sourceTextBox;
        private System.Windows.Forms.Label sourceLabel;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.GroupBox tocGroupBox;
        private System.Windows.Forms.RadioButton byfilenameRadioButton;
        private System.Windows.Forms.RadioButton bytitletagRadioButton;
        private System.Windows.Forms.CheckBox metadataCheckBox;
        private System.Windows.Forms.Label noteLabel;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            this.mobiGroupBox = new System.Windows.Forms.GroupBox();
            this.mobiButton = new System.Windows.Forms.Button();
            this.mobiTextBox = new System.Windows.Forms.TextBox();
            this.epubGroupBox = new System.Windows.Forms.GroupBox();
            this.epubButton = new System.Windows.Forms.Button();
            this.epubTextBox = new System.Windows.Forms.TextBox();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.homepageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.convertButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.metadataGroupBox = new System.Windows.Forms.GroupBox();
            this.noteLabel = new System.Windows.Forms.Label();
            this.metadataCheckBox = new System.Windows.Forms.CheckBox();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.sourceTextBox = new System.Windows.Forms.TextBox();
            this.sourceLabel = new System.Windows.Forms.Label();
            this.rightsTextBox = new System.Windows.Forms.TextBox();
            this.rightsLabel = new System.Windows.Forms.Label();
            this.publisherTextBox = new System.Windows.Forms.TextBox();
            this.publisherLabel = new System.Windows.Forms.Label();
            this.languageLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.dateTextBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.creatorTextBox = new System.Windows.Forms.TextBox();
            this.creatorLabel = new System.Windows.Forms.Label();
            this.tocGroupBox = new System.Windows.Forms.GroupBox();
            this.bytitletagRadioButton = new System.Windows.Forms.RadioButton();
            this.byfilenameRadioButton = new System.Windows.Forms.RadioButton();
            this.mobiGroupBox.SuspendLayout();
            this.epubGroupBox.SuspendLayout();
            this.statusGroupBox.SuspendLayout();
            this.metadataGroupBox.SuspendLayout();
            this.tocGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mobiGroupBox
            // 
            this.mobiGroupBox.Controls.Add(this.mobiButton);
            this.mobiGroupBox.Controls.Add(this.mobiTextBox);
            this.mobiGroupBox.Location = new System.Drawing.Point(12, 8);
            this.mobiGroupBox.Name = "mobiGroupBox";
            this.mobiGroupBox.Size = new System.Drawing.Size(370, 56);
            this.mobiGroupBox.TabIndex = 0;
            this.mobiGroupBox.TabStop = false;
            this.mobiGroupBox.Text = "MOBI File";
            // 
            // mobiButton
            // 
            this.mobiButton.Location = new System.Drawing.Point(281, 21);
            this.mobiButton.Name = "mobiButton";
            this.mobiButton.Size = new System.Drawing.Size(75, 23);
            this.mobiButton.TabIndex = 0;
            this.mobiButton.Text = "Open";
            this.mobiButton.UseVisualStyleBackColor = true;
            this.mobiButton.Click += new System.EventHandler(this.mobiButton_Click);
            // 
            // mobiTextBox
            // 
            this.mobiTextBox.Location = new System.Drawing.Point(15, 22);
            this.mobiTextBox.Name = "mobiTextBox";
            this.mobiTextBox.ReadOnly = true;
            this.mobiTextBox.Size = new System.Drawing.Size(260, 21);
            this.mobiTextBox.TabIndex = 1;
            // 
            // epubGroupBox
            // 
            this.epubGroupBox.Controls.Add(this.epubButton);
            this.epubGroupBox.Controls.Add(this.epubTextBox);
            this.epubGroupBox.Location = new System.Drawing.Point(12, 70);
            this.epubGroupBox.Name = "epubGroupBox";
            this.epubGroupBox.Size = new System.Drawing.Size(370, 56);
            this.epubGroupBox.TabIndex = 1;
            this.epubGroupBox.TabStop = false;
            this.epubGroupBox.Text = "EPUB File";
            // 
            // epubButton
            // 
            this.epubButton.Location = new System.Drawing.Point(281, 21);
            this.epubButton.Name = "epubButton";
            this.epubButton.Size = new System.Drawing.Size(75, 23);
            this.epubButton.TabIndex = 1;
            this.epubButton.Text = "Save As";
            this.epubButton.UseVisualStyleBackColor = true;
            this.epubButton.Click += new System.EventHandler(this.epubButton_Click);
            // 
            // epubTextBox
            // 
            this.epubTextBox.Location = new System.Drawing.Point(15, 22);
            this.epubTextBox.Name = "epubTextBox";
            this.epubTextBox.Size = new System.Drawing.Size(260, 21);
            this.epubTextBox.TabIndex = 0;
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Controls.Add(this.statusLabel);
            this.statusGroupBox.Location = new System.Drawing.Point(12, 396);
            this.statusGroupBox.Name = "statusGroupBox";
            this.statusGroupBox.Size = new System.Drawing.Size(370, 46);
            this.statusGroupBox.TabIndex = 4;
            this.statusGroupBox.TabStop = false;
            this.statusGroupBox.Text = "Status";
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(13, 16);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(343, 21);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // homepageLinkLabel
            // 
            this.homepageLinkLabel.AutoSize = true;
            this.homepageLinkLabel.Location = new System.Drawing.Point(12, 455);
            this.homepageLinkLabel.Name = "homepageLinkLabel";
            this.homepageLinkLabel.Size = new System.Drawing.Size(113, 12);
            this.homepageLinkLabel.TabIndex = 7;
            this.homepageLinkLabel.TabStop = true;
            this.homepageLinkLabel.Text = "www.ebookconverter.example";
            this.homepageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.homepageLinkLabel_LinkClicked);
            // 
            // convertButton
            // 
            this.convertButton.Location = new System.Drawing.Point(226, 450);
            this.convertButton.Name = "convertButton";
            this.convertButton.Size = new System.Drawing.Size(75, 23);
            this.convertButton.TabIndex = 5;
            this.convertButton.Text = "Convert";
            this.convertButton.UseVisualStyleBackColor = true;
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(307, 450);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "mobi";
            this.openFileDialog.Filter = "MOBI Files (*.mobi)|*.mobi";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "epub";
            this.saveFileDialog.Filter = "EPUB Files (*.epub)|*.epub";
            // 
            // metadataGroupBox
            // 
            this.metadataGroupBox.Controls.Add(this.noteLabel);
            this.metadataGroupBox.Controls.Add(this.metadataCheckBox);
            this.metadataGroupBox.Controls.Add(this.languageComboBox);
            this.metadataGroupBox.Controls.Add(this.titleTextBox);
            this.metadataGroupBox.Controls.Add(this.titleLabel);
            this.metadataGroupBox.Controls.Add(this.subjectTextBox);
            this.metadataGroupBox.Controls.Add(this.subjectLabel);
            this.metadataGroupBox.Controls.Add(this.sourceTextBox);
            this.metadataGroupBox.Controls.Add(this.sourceLabel);
            this.metadataGroupBox.Controls.Add(this.rightsTextBox);
            this.metadataGroupBox.Controls.Add(this.rightsLabel);
            this.metadataGroupBox.Controls.Add(this.publisherTextBox);
            this.metadataGroupBox.Controls.Add(this.publisherLabel);
            this.metadataGroupBox.Controls.Add(this.languageLabel);
            this.metadataGroupBox.Controls.Add(this.descriptionTextBox);
            this.metadataGroupBox.Controls.Add(this.descriptionLabel);
            this.metadataGroupBox.Controls.Add(this.dateTextBox);
            this.metadataGroupBox.Controls.Add(this.dateLabel);
            this.metadataGroupBox.Controls.Add(this.creatorTextBox);
            this.metadataGroupBox.Controls.Add(this.creatorLabel);
            this.metadataGroupBox.Location = new System.Drawing.Point(12, 132);
            this.metadataGroupBox.Name = "metadataGroupBox";
            this.metadataGroupBox.Size = new System.Drawing.Size(370, 202);
            this.metadataGroupBox.TabIndex = 2;
            this.metadataGroupBox.TabStop = false;
            // 
            // noteLabel
            // 
            this.noteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(81, 181);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(275, 12);
            this.noteLabel.TabIndex = 35;
            this.noteLabel.Text = "Note: does not support HTML code and Unicode.";
            // 
            // metadataCheckBox
            // 
            this.metadataCheckBox.AutoSize = true;
            this.metadataCheckBox.Location = new System.Drawing.Point(13, 0);
            this.metadataCheckBox.Name = "metadataCheckBox";
            this.metadataCheckBox.Size = new System.Drawing.Size(120, 16);
            this.metadataCheckBox.TabIndex = 34;
            this.metadataCheckBox.Text = "Include Metadata";
            this.metadataCheckBox.UseVisualStyleBackColor = true;
            this.metadataCheckBox.CheckedChanged += new System.EventHandler(this.metadataCheckBox_CheckedChanged);
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Location = new System.Drawing.Point(91, 102);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(184, 20);
            this.languageComboBox.TabIndex = 7;
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(91, 128);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(265, 21);
            this.titleTextBox.TabIndex = 8;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(14, 131);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(35, 12);
            this.titleLabel.TabIndex = 30;
            this.titleLabel.Text = "Title";
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Location = new System.Drawing.Point(256, 75);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(100, 21);
            this.subjectTextBox.TabIndex = 6;
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize = true;
            this.subjectLabel.Location = new System.Drawing.Point(203, 78);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(47, 12);
            this.subjectLabel.TabIndex = 28;
            this.subjectLabel.Text = "Subject";
            // 
            // sourceTextBox
            // 
            this.sourceTextBox.Location = new System.Drawing.Point(91, 75);
            this.sourceTextBox.Name = "sourceTextBox";
            this.sourceTextBox.Size = new System.Drawing.Size(100, 21);
            this.sourceTextBox.TabIndex = 5;
            // 
            // sourceLabel
            // 
            this.sourceLabel.AutoSize = true;
            this.sourceLabel.Location = new System.Drawing.Point(13, 78);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(41, 12);
            this.sourceLabel.TabIndex = 26;
            this.sourceLabel.Text = "Source";
            // 
            // rightsTextBox
            // 
            this.rightsTextBox.Location = new System.Drawing.Point(256, 48);
            this.rightsTextBox.Name = "rightsTextBox";
            this.rightsTextBox.Size = new System.Drawing.Size(100, 21);
            this.rightsTextBox.TabIndex = 4;
            // 
            // rightsLabel
            // 
            this.rightsLabel.AutoSize = true;
            this.rightsLabel.Location = new System.Drawing.Point(203, 51);
            this.rightsLabel.Name = "rightsLabel";
            this.rightsLabel.Size = new System.Drawing.Size(41, 12);
            this.rightsLabel.TabIndex = 24;
            this.rightsLabel.Text = "Rights";
            // 
            // publisherTextBox
            // 
            this.publisherTextBox.Location = new System.Drawing.Point(90, 48);
            this.publisherTextBox.Name = "publisherTextBox";
            this.publisherTextBox.Size = new System.Drawing.Size(100, 21);
            this.publisherTextBox.TabIndex = 3;
            // 
            // publisherLabel
            // 
            this.publisherLabel.AutoSize = true;
            this.publisherLabel.Location = new System.Drawing.Point(13, 51);
            this.publisherLabel.Name = "publisherLabel";
            this.publisherLabel.Size = new System.Drawing.Size(59, 12);
            this.publisherLabel.TabIndex = 22;
            this.publisherLabel.Text = "Publisher";
            // 
            // languageLabel
            // 
            this.languageLabel.AutoSize = true;
            this.languageLabel.Location = new System.Drawing.Point(14, 105);
            this.languageLabel.Name = "languageLabel";
            this.languageLabel.Size = new System.Drawing.Size(53, 12);
            this.languageLabel.TabIndex = 20;
            this.languageLabel.Text = "Language";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(91, 153);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(265, 21);
            this.descriptionTextBox.TabIndex = 9;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(14, 156);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(71, 12);
            this.descriptionLabel.TabIndex = 18;
            this.descriptionLabel.Text = "Description";
            // 
            // dateTextBox
            // 
            this.dateTextBox.Location = new System.Drawing.Point(256, 21);
            this.dateTextBox.Name = "dateTextBox";
            this.dateTextBox.Size = new System.Drawing.Size(100, 21);
            this.dateTextBox.TabIndex = 2;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(203, 24);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(29, 12);
            this.dateLabel.TabIndex = 16;
            this.dateLabel.Text = "Date";
            // 
            // creatorTextBox
            // 
            this.creatorTextBox.Location = new System.Drawing.Point(90, 21);
            this.creatorTextBox.Name = "creatorTextBox";
            this.creatorTextBox.Size = new System.Drawing.Size(100, 21);
            this.creatorTextBox.TabIndex = 1;
            // 
            // creatorLabel
            // 
            this.creatorLabel.AutoSize = true;
            this.creatorLabel.Location = new System.Drawing.Point(13, 24);
            this.creatorLabel.Name = "creatorLabel";
            this.creatorLabel.Size = new System.Drawing.Size(47, 12);
            this.creatorLabel.TabIndex = 14;
            this.creatorLabel.Text = "Creator";
            // 
            // tocGroupBox
            // 
            this.tocGroupBox.Controls.Add(this.bytitletagRadioButton);
            this.tocGroupBox.Controls.Add(this.byfilenameRadioButton);
            this.tocGroupBox.Location = new System.Drawing.Point(14, 340);
            this.tocGroupBox.Name = "tocGroupBox";
            this.tocGroupBox.Size = new System.Drawing.Size(370, 50);
            this.tocGroupBox.TabIndex = 3;
            this.tocGroupBox.TabStop = false;
            this.tocGroupBox.Text = "Table of Contents";
            // 
            // bytitletagRadioButton
            // 
            this.bytitletagRadioButton.AutoSize = true;
            this.bytitletagRadioButton.Checked = true;
            this.bytitletagRadioButton.Location = new System.Drawing.Point(16, 20);
            this.bytitletagRadioButton.Name = "bytitletagRadioButton";
            this.bytitletagRadioButton.Size = new System.Drawing.Size(95, 16);
            this.bytitletagRadioButton.TabIndex = 0;
            this.bytitletagRadioButton.TabStop = true;
            this.bytitletagRadioButton.Text = "By Title Tag";
            this.bytitletagRadioButton.UseVisualStyleBackColor = true;
            // 
            // byfilenameRadioButton
            // 
            this.byfilenameRadioButton.AutoSize = true;
            this.byfilenameRadioButton.Location = new System.Drawing.Point(205, 20);
            this.byfilenameRadioButton.Name = "byfilenameRadioButton";
            this.byfilenameRadioButton.Size = new System.Drawing.Size(95, 16);
            this.byfilenameRadioButton.TabIndex = 1;
            this.byfilenameRadioButton.Text = "By File Name";
            this.byfilenameRadioButton.UseVisualStyleBackColor = true;
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 481);
            this.Controls.Add(this.tocGroupBox);
            this.Controls.Add(this.metadataGroupBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.convertButton);
            this.Controls.Add(this.homepageLinkLabel);
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.epubGroupBox);
            this.Controls.Add(this.mobiGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertForm";
            this.Text = "MOBI to EPUB";
            this.mobiGroupBox.ResumeLayout(false);
            this.mobiGroupBox.PerformLayout();
            this.epubGroupBox.ResumeLayout(false);
            this.epubGroupBox.PerformLayout();
            this.statusGroupBox.ResumeLayout(false);
            this.metadataGroupBox.ResumeLayout(false);
            this.metadataGroupBox.PerformLayout();
            this.tocGroupBox.ResumeLayout(false);
            this.tocGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
