/*
 * Static helpers shared by the pages. They cover how recent a date is, fields packed into the
 * signed-in identity name, several string rewrites, configuration and file logging, MD5 hex
 * hashing, a fixed UTC+7 clock and random alphanumeric IDs. GetNgayThang and GetImageDisplay both
 * measure age against GetServerDateTime. GenerateID seeds its own generator from RandomNumber,
 * which shares one locked static Random.
 */
using System;
using System.Web;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using System.Configuration;
using System.IO;
using Logger;

namespace _elriLix.App_Code
{
    public class Common
    {
        public const string sPathUpLienKet = "http://portal.example";
        public const string sPathUpAnhDaiDien = "~/Upload/AnhDaiDien";
        public Common()
        { 
        }
        /// <summary>
        /// Returns the image path for dates at most 5 days before today's UTC+7 date. Older dates
        /// get an empty string. The round trip through the "dd/MM/yyyy" format drops the time of
        /// day, so only whole days count. For example, a date 3 days ago gives 3 and shows the
        /// image, while a future date gives a negative value and also shows it.
        /// </summary>
        public static string GetNgayThang(object Char)
        {
            DateTime Date1 = DateTime.ParseExact(StandardString(Convert.ToDateTime(Char).ToString("dd/MM/yyyy")),
                                                        "dd/MM/yyyy",
                                                        null);

            DateTime Date2 = new DateTime(GetServerDateTime().Year, GetServerDateTime().Month, GetServerDateTime().Day);

            TimeSpan Time1 = Date2.Subtract(Date1);
            if (Time1.TotalDays > 5)
                return "";
            else
                return "~/images/newnew.gif";
        }
        /// <summary>
        /// Follows the same 5-day rule as GetNgayThang. It returns an inline CSS display value
        /// instead of an image path.
        /// </summary>
        public static string GetImageDisplay(object Char)
        {
            DateTime Date1 = DateTime.ParseExact(StandardString(Convert.ToDateTime(Char).ToString("dd/MM/yyyy")),
                                                        "dd/MM/yyyy",
                                                        null);
            DateTime Date2 = new DateTime(GetServerDateTime().Year, GetServerDateTime().Month, GetServerDateTime().Day);

            TimeSpan Time1 = Date2.Subtract(Date1);
            if (Time1.TotalDays > 5)
                return "display:none";
            else
                return "display:inline";
        }

        /// <summary>
        /// Lấy thông tin user đăng nhập qua key
        /// </summary>
        public static string GetKeyUserInfo(string sKey)
        {
            // The identity name is expected to be "id;username;full name". An empty or
            // whitespace-only name returns an empty string for any key. If a part is missing,
            // GetValue throws an IndexOutOfRangeException.
            if (HttpContext.Current.User.Identity.Name.Trim().Length == 0)
                return string.Empty;

            string[] arrDetail = HttpContext.Current.User.Identity.Name.Split(';');

            if (sKey.Equals("Id"))
                return arrDetail.GetValue(0).ToString();

            if (sKey.Equals("TenTruyCap"))
                return arrDetail.GetValue(1).ToString();

            if (sKey.Equals("HoTen"))
                return arrDetail.GetValue(2).ToString();

            // Any key other than the three handled above gives an empty string.
            return string.Empty;
        }


        /// <summary>
        /// Trims the text, then removes each listed substring in turn. Replace is ordinal and
        /// case-sensitive, so only these exact spellings are removed. For example, "
        /// &lt;td&gt;x&lt;/td&gt; " becomes "x".
        /// </summary>
        public static string StandardString(string sContent)
        {
            sContent = sContent.Trim();
            sContent = sContent.Replace("<td>", "");
            sContent = sContent.Replace("</td>", "");
            sContent = sContent.Replace("<tr>", "");
            sContent = sContent.Replace("</tr>", "");
            sContent = sContent.Replace("<table>", "");
            sContent = sContent.Replace("</table>", "");
            sContent = sContent.Replace("<script", "");
            sContent = sContent.Replace("</script>", "");
            sContent = sContent.Replace("OR", "");
            sContent = sContent.Replace("ALTER", "");
            sContent = sContent.Replace("DROP", "");
            return sContent;
        }
        public static string ReadAppSetting(string sKeyApp)
        {
            // ConfigurationManager.AppSettings returns null when the key is absent.
            return ConfigurationManager.AppSettings[sKeyApp];
        }

        /// <summary>
        /// Writes through CLogger into ~/LogInfo and creates the folder on first use. Any exception
        /// is swallowed, so a logging failure never reaches the calling page.
        /// </summary>
        public static void WriteLog(string sPage, string sFunction, string sMessage)
        {
            try
            {
                string sFilePath = HttpContext.Current.Server.MapPath(@"~/LogInfo");
                if (!Directory.Exists(sFilePath))
                {
                    Directory.CreateDirectory(sFilePath);
                }

                CLogger clLog = new CLogger();
                clLog.Initialize(sFilePath, "MINONOR.log", 2);
                clLog.LogInformation(sPage, sFunction, sMessage);
                clLog.Terminate();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// The input is UTF-8 encoded and hashed. Each of the 16 hash bytes is written as lowercase
        /// hex padded to two characters, giving 32 characters. For example, the byte 10 becomes
        /// "0a".
        /// </summary>
        public static string EncryptMD5(string sToEncrypt)
        {
            System.Text.UTF8Encoding objUtf8 = new System.Text.UTF8Encoding();
            byte[] buffer1 = objUtf8.GetBytes(sToEncrypt);
            MD5CryptoServiceProvider objMD5CryptoServiceProvider = new MD5CryptoServiceProvider();
            byte[] buffer3 = objMD5CryptoServiceProvider.ComputeHash(buffer1);
            string sResult = "";
            for (int i = 0; i < buffer3.Length; i++)
                sResult += Convert.ToString(buffer3[i], 16).PadLeft(2, '0');
            return sResult.PadLeft(32, '0');
        }
        /// <summary>
        /// Lấy ngày giờ hệ thống (GMT+7)
        /// </summary>
        public static DateTime GetServerDateTime()
        {
            DateTime today = DateTime.Now;
            today = today.ToUniversalTime();
            return today.AddHours(7);
        }

        /// <summary>
        /// Length is drawn between MinSize and MaxSize inclusive, because Next's upper bound is
        /// exclusive. Each call's generator is seeded from the shared locked generator. If MinSize
        /// is greater than MaxSize, Next throws an ArgumentOutOfRangeException.
        /// </summary>
        public static string GenerateID(int MinSize, int MaxSize)
        {
            string strRandomID = string.Empty;

            System.Random Ran = new System.Random(RandomNumber(0, int.MaxValue));
            int SIZE = Ran.Next(MinSize, MaxSize + 1);

            for (int i = 1; i <= SIZE; i++)
            {
                // Picks a class with equal odds: 1 gives code points 48–57 (digits), 2 gives 65–90
                // (uppercase A–Z) and 3 gives 97–122 (lowercase a–z).
                int Random = Ran.Next(1, 4);
                switch (Random)
                {
                    case 1:
                        {
                            strRandomID = strRandomID + char.ConvertFromUtf32(Ran.Next(48, 58));
                            break;
                        }
                    case 2:
                        {
                            strRandomID = strRandomID + char.ConvertFromUtf32(Ran.Next(65, 91));
                            break;
                        }
                    case 3:
                        {
                            strRandomID = strRandomID + char.ConvertFromUtf32(Ran.Next(97, 123));
                            break;
                        }
                }
                // Pauses about 1 ms per character, so a 10-character ID takes at least about 10
                // ms.
                System.Threading.Thread.Sleep(1);
            }
            return strRandomID;
        }

        private static readonly System.Random s_Random = new System.Random();
        private static readonly object s_RandomLock = new object();

        /// <summary>
        /// System.Random is not thread-safe, so all callers share one instance behind a lock. The
        /// result is at least min and below max.
        /// </summary>
        public static int RandomNumber(int min, int max)
        {
            lock (s_RandomLock)
            {
                return s_Random.Next(min, max);
            }
        }

        public static bool IsNumber(String pText)
        {
            // Accepts an optional sign, digits and at most one dot that must be followed by a
            // digit. For example, "-3.5" and ".5" match, while "5." and "" do not. A null input
            // makes IsMatch throw an ArgumentNullException.
            Regex regex = new Regex(@"^[-+]?[0-9]*\.?[0-9]+$");

            return regex.IsMatch(pText);
        }

        public static string ConvertToUnSign(string text)
        {
            // These four loops remove every printable ASCII punctuation and symbol character,
            // including '-'. The space, code point 32, is kept. Any hyphen in the result therefore
            // comes from a space replaced below.
            for (int i = 33; i < 48; i++)
            {
                text = text.Replace(((char)i).ToString(), "");
            }

            for (int i = 58; i < 65; i++)
            {
                text = text.Replace(((char)i).ToString(), "");
            }

            for (int i = 91; i < 97; i++)
            {
                text = text.Replace(((char)i).ToString(), "");
            }
            for (int i = 123; i < 127; i++)
            {
                text = text.Replace(((char)i).ToString(), "");

            }

            text = text.Replace(" ", "-");
            text = text.Replace("\"", "'");
            // FormD splits accented letters into a base letter plus combining marks, and the regex
            // removes those marks. The letters đ and Đ do not decompose, so they are replaced
            // explicitly. For example, "Thiết bị!" becomes "Thiet-bi".
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\p{IsCombiningDiacriticalMarks}+");
            string strFormD = text.Normalize(System.Text.NormalizationForm.FormD);

            return regex.Replace(strFormD, String.Empty).Replace('\u0111', 'd').Replace('\u0110', 'D');
        }

        /// <summary>
        /// Trims the text and turns every '~' into '.'. For example, "~/a" becomes "./a".
        /// </summary>
        public static string StandardStringlink(string sContent)
        {
            sContent = sContent.Trim();
            sContent = sContent.Replace("~", ".");

            return sContent;
        }

        /// <summary>
        /// Trims the text and turns every '/' into '-'. For example, "a/b" becomes "a-b".
        /// </summary>
        public static string StandardStringjquery(string sContent)
        {
            sContent = sContent.Trim();
            sContent = sContent.Replace("/", "-");

            return sContent;
        }

        public static bool checkDateTime(DateTime? dt)
        {
            // False for null, or when the culture-formatted text of the value exactly equals the
            // literal. Otherwise it returns true.
            if (dt == null || dt.ToString() == "1/1/1950 12:00:00 AM")
                return false;
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Keeps only the part before the first space and expects three '/'-separated parts. If the
        /// middle part is above 12, the first two parts are swapped. The first two parts are then
        /// padded to two digits. For example, "5/25/2020 10:00" becomes "25/05/2020". Fewer than
        /// three parts throws an IndexOutOfRangeException, and a middle part that is not numeric
        /// throws a FormatException.
        /// </summary>
        public static string thayTheChuoiNgay(string sContent)
        {
            sContent = sContent.Trim();
            string result = "";
            string[] content1 = sContent.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            string[] content2 = content1[0].Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            string thangNgay = "";
            if (Convert.ToInt32(content2[1]) > 12)
            {
                thangNgay =  content2[1] + "/" + content2[0] + "/" + content2[2];
            }
            else
            {
                thangNgay = content1[0];
            }

            string[] contentChange = thangNgay.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            
            for (int i = 0; i < contentChange.Length - 1; i++)
            {
                string temp = contentChange[i];
                if (contentChange[i].Length == 1)
                {
                    temp = "0" + contentChange[i];
                }
                result += temp + "/";
            }

            // The third part is appended as it is, with no padding.
            result += contentChange[2];
            return result;
        }
    }
}
