/*
 * Checks that the home page shows at most three sliders: four are inserted, and the Index model
 * must hold three, one of them the first inserted.
 */
namespace Sehir_Tanitim.Tests
{
    using System.Collections.Generic;
    using System.Web.Mvc;
    using Controllers;
    using Models.Siniflar;
    using Xunit;

    public class HomeTests : VeritabaniTesti
    {
        [Fact]
        public void AnaSayfaEnFazlaUcSlideriGosterir()
        {
            using (var db = new BursaContext())
            {
                // Four rows, one more than the limit, so a missing limit would show up as a count
                // of four.
                for (int i = 1; i <= 4; i++) db.Sliders.Add(new Slider { FotoUrl = "/foto" + i + ".jpg" });
                db.SaveChanges();
            }

            var model = (List<Slider>)((ViewResult)new HomeController().Index()).Model;

            Assert.Equal(3, model.Count);
            Assert.Contains(model, s => s.FotoUrl == "/foto1.jpg");
        }
    }
}
