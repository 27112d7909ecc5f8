/*
 * Population row for one year, holding total, female and male counts as plain integers with no
 * validation attributes; Id travels as a hidden field.
 */
namespace Sehir_Tanitim.Models.Siniflar
{
    using System.Web.Mvc;

    public class Population
    {
        [HiddenInput(DisplayValue = false)]
        public int Id { get; set; }
        public int Yil { get; set; }
        public int NufusSayisi { get; set; }
        public int KadinSayisi { get; set; }
        public int ErkekSayisi { get; set; }
    }
}
