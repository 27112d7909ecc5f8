/*
 * Tourist place row with three required strings (Ad, a multi-line Aciklama and an image URL); Id
 * travels as a hidden field on edit forms.
 */
namespace Sehir_Tanitim.Models.Siniflar
{
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    public class TouristPlace
    {
        [HiddenInput(DisplayValue = false)]
        public int Id { get; set; }

        [Required]
        public string Ad { get; set; }

        [Required, DataType(DataType.MultilineText)]
        public string Aciklama { get; set; }

        [Required]
        public string GorselUrl { get; set; }
    }
}
