/*
 * Exercises ZalsanixItemDatabase directly, with no device or backend. AppHome gives each test an
 * empty store under its own HOME; the test saves a session or catalogues and reads them back. The
 * tests pin down three rules: a saved session is what GetLogin returns, a catalogue key is refused
 * the second time, and CleanDBUnitInspection clears the session and catalogues while colours
 * survive.
 */
using System.Collections.Generic;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using NavigationDrawer.ReceivingModels;
using Xunit;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// The database rules that login and logout rest on, through ZalsanixItemDatabase as the app calls it.
    /// </summary>
    public class DatabaseTests : AppHome
    {
        [Fact]
        public void StoredSessionIsTheLogin()
        {
            var db = new ZalsanixItemDatabase();
            // A fresh HOME starts with no stored session, so both login reads are null.
            Assert.Null(db.GetLogin());
            Assert.Null(db.GetCurrentLogin());

            Assert.True(db.SaveLogin(new Session { userName = "Ana", userRole = 5, UserId = 7, DealerCode = "D01" }));

            // Reading through a second instance shows that the session is held by more than the
            // object that saved it.
            var login = new ZalsanixItemDatabase().GetLogin();
            Assert.Equal("Ana", login.userName);
            Assert.Equal(5, login.userRole);
            Assert.Equal(7, login.UserId);
            Assert.Equal("D01", login.DealerCode);
        }

        [Fact]
        public void LoginCatalogsAreStoredAndAKeyIsNotStoredTwice()
        {
            var db = new ZalsanixItemDatabase();
            // Each save of a new key returns true, and the list overloads store every item they
            // are given.
            Assert.True(db.SaveColores(new List<ColorModel> { new ColorModel { CveColor = 1, Color = "BLANCO" }, new ColorModel { CveColor = 2, Color = "ROJO" } }));
            Assert.True(db.SaveCapaTanque(new CapaTanque { CapaTanqueId = 1, Capacidad = 200 }));
            Assert.True(db.SaveTipoTanque(new TipoTanque { TipoTanqueId = 1, tipo = "D", descripcion = "Diesel" }));
            Assert.True(db.SaveAxesCatalog(new List<ResultAxesCatalog> { new ResultAxesCatalog { AxesCatalogId = 1, Number = 2, Active = true } }));
            Assert.True(db.SaveSeveridad(new Severidad { severidadId = 1, nombre = "Leve", sevId = 1, codigo = 1 }));
            Assert.True(db.SaveAreaCode(new AreaCode { AreaCodeId = 1, Code = "01", id = 1, Name = "Cofre" }));
            Assert.True(db.SaveDamageCode(new DamageCode { DamageCodeId = 1, Code = "02", id = 1, Name = "Golpe" }));

            // A second CapaTanque with the same CapaTanqueId is refused with false, and the stored
            // capacity stays 200 rather than 300, as checked below.
            Assert.False(db.SaveCapaTanque(new CapaTanque { CapaTanqueId = 1, Capacidad = 300 }));

            // Colours come back in the order they were saved, BLANCO then ROJO.
            Assert.Equal(new[] { "BLANCO", "ROJO" }, db.GetColores().ConvertAll(c => c.Color));
            Assert.Equal(200, Assert.Single(db.GetCapaTanque()).Capacidad);
            Assert.Equal("Diesel", Assert.Single(db.GetTipoTanque()).descripcion);
            Assert.Equal(2, Assert.Single(db.GetAxesCatalogs()).Number);
            Assert.Equal("Leve", Assert.Single(db.GetSeveridad()).nombre);
            Assert.Equal("Cofre", Assert.Single(db.GetAreas()).Name);
            Assert.Equal("Golpe", Assert.Single(db.GetDamages()).Name);
        }

        [Fact]
        public void CleanDBUnitInspectionEmptiesSessionAndCatalogsButKeepsColours()
        {
            var db = new ZalsanixItemDatabase();
            db.SaveLogin(new Session { userName = "Ana", userRole = 5, UserId = 7, DealerCode = "D01" });
            db.SaveColores(new List<ColorModel> { new ColorModel { CveColor = 1, Color = "BLANCO" } });
            db.SaveCapaTanque(new CapaTanque { CapaTanqueId = 1, Capacidad = 200 });
            db.SaveTipoTanque(new TipoTanque { TipoTanqueId = 1, tipo = "D", descripcion = "Diesel" });
            db.SaveAxesCatalog(new List<ResultAxesCatalog> { new ResultAxesCatalog { AxesCatalogId = 1, Number = 2 } });
            db.SaveSeveridad(new Severidad { severidadId = 1, nombre = "Leve" });
            db.SaveAreaCode(new AreaCode { AreaCodeId = 1, Code = "01", Name = "Cofre" });
            db.SaveDamageCode(new DamageCode { DamageCodeId = 1, Code = "02", Name = "Golpe" });

            // Every table holds one row before this call, so each empty result below comes from
            // CleanDBUnitInspection.
            db.CleanDBUnitInspection();

            Assert.Null(db.GetLogin());
            Assert.Empty(db.GetCapaTanque());
            Assert.Empty(db.GetTipoTanque());
            Assert.Empty(db.GetAxesCatalogs());
            Assert.Empty(db.GetSeveridad());
            Assert.Empty(db.GetAreas());
            Assert.Empty(db.GetDamages());
            // Colours are the one table saved above that is left untouched, still holding its
            // single row.
            Assert.Single(db.GetColores());
        }
    }
}
