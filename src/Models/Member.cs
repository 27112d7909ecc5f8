namespace Sehir_Tanitim.Models
{
    using System.ComponentModel.DataAnnotations;

    public class Member
    {
        public int Id { get; set; }

        [Required]
        public string KullaniciAdi { get; set; }

        [Required, DataType(DataType.Password)]
        public string Sifre { get; set; }

        public bool IsAdmin { get; set; }
    }
}
