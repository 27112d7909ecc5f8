/*
 * Member row that also serves as the login and registration form model; Sifre carries the typed
 * password on posted forms but the hash once Register has stored it, and Id and IsAdmin are left
 * out of scaffolded forms.
 */
namespace Sehir_Tanitim.Models
{
    using System.ComponentModel.DataAnnotations;

    public class Member
    {
        [ScaffoldColumn(false)]
        public int Id { get; set; }

        [Required, Display(Name = "Kullanıcı adı")]
        public string KullaniciAdi { get; set; }

        [Required, DataType(DataType.Password), Display(Name = "Şifre")]
        public string Sifre { get; set; }

        [ScaffoldColumn(false)]
        public bool IsAdmin { get; set; }
    }
}
