/*
 * Introduction row holding one required description, edited in a multi-line text box, with its Id
 * carried as a hidden field.
 */
namespace Sehir_Tanitim.Models.Siniflar
{
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    public class Introduction
    {
        [HiddenInput(DisplayValue = false)]
        public int Id { get; set; }

        [Required, DataType(DataType.MultilineText)]
        public string Description { get; set; }
    }
}
