/*
 * Supplies the captions the forms show. BaseConfig<T>.Current reads a JSON file named after T from
 * the program folder, or else builds a new T whose property initializers give the English texts. A
 * file that sets only some properties keeps the defaults for the rest, because Newtonsoft builds
 * the object before it fills it in.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Obsalin
{
    public static class BaseConfig<T> where T : new()
    {
        /// <summary>
        /// <typeparamref name="T"/>.json beside the program when it is there (a translation), else the defaults
        /// </summary>
        public static T Current
        {
            get
            {
                // For CaptionTexts the file is CaptionTexts.json. Nothing is cached, so a file
                // written or deleted while the program runs takes effect on the next read.
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(T).Name + ".json");
                // A file whose whole JSON text is null deserializes to null, so Current can then
                // be null.
                return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : new T();
            }
        }
    }

    public class CaptionTexts
    {
        /// <summary>
        /// Each default here shows wherever CaptionTexts.json leaves that caption unset.
        /// </summary>
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only numbers that have a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs, one a line";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "Phone initial";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
    }
}
