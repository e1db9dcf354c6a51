/*
 * Holds one checkbox entry (id, text, required flag, link text and link), copied from a
 * CheckBoxDto or filled in through the empty constructor.
 */
using LorraLia.Hi.WebService.Models;

namespace LorraLia.Hi.MobileApp.Models
{
    public class CheckBoxModel
    {
        public CheckBoxModel()
        {

        }

        /// <summary>
        /// Id and IsRequied are read with .Value, so a DTO with either one null throws
        /// InvalidOperationException.
        /// </summary>
        public CheckBoxModel(CheckBoxDto checkBoxdto)
        {
            Id = checkBoxdto.Id.Value;
            Text = checkBoxdto.Text;
            IsRequied = checkBoxdto.IsRequied.Value;
            UrlText = checkBoxdto.UrlText;
            Url = checkBoxdto.Url;
        }

        public int Id { get; set; }

        public string Text { get; set; }

        public bool IsRequied { get; set; }

        public string UrlText { get; set; }

        public string Url { get; set; }

    }
}
