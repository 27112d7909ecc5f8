/*
 * Slider row holding one required photo URL, with its Id posted back as a hidden field.
 */
namespace Sehir_Tanitim.Models.Siniflar
{
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    public class Slider
    {
        [HiddenInput(DisplayValue = false)]
        public int Id { get; set; }

        [Required]
        public string FotoUrl { get; set; }
    }
}
