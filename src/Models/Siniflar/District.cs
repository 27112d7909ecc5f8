/*
 * District row with a required name, an integer population and a double area; Id is posted back as
 * a hidden field on edit forms.
 */
namespace Sehir_Tanitim.Models.Siniflar
{
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    public class District
    {
        [HiddenInput(DisplayValue = false)]
        public int Id { get; set; }

        [Required]
        public string Ad { get; set; }
        public int Nufus { get; set; }
        public double YuzOlcumu { get; set; }
    }
}
