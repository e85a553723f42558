/*
 * Tests the pure conversion helpers in Validacoes: dates turned into year-month-day text, hh:mm
 * arithmetic, and Brazilian number text both ways.
 */
using Trafego.Negocio;
using Xunit;

namespace Trafego.Tests
{
    public class ValidacoesTests
    {
        [Theory]
        [InlineData("13/12/2026", "2026-12-13")]
        [InlineData("05/01/2026 00:00:00", "2026-01-05")]
        [InlineData("2026-01-05", "2026-01-05")]
        [InlineData("", "")]
        public void DatasVaoParaOBancoComoAnoMesDia(string texto, string esperado)
        {
            // The time part is dropped, ISO input passes through unchanged, and empty text stays
            // empty.
            Assert.Equal(esperado, Validacoes.dataBD(texto));
        }

        [Fact]
        public void HorasSomamPassandoDas24SemVoltarAZero()
        {
            // 23:55 plus 01:15 is 1435 + 75 = 1510 minutes, which is 25:10; an empty time counts
            // as zero.
            Assert.Equal("25:10", Validacoes.HorasSomar("23:55", "01:15"));
            Assert.Equal("00:04", Validacoes.HorasSomar("", "00:04"));
        }

        [Fact]
        public void DiferencaDeHorasAtravessaAMeiaNoiteEDiminuirNaoFicaNegativo()
        {
            // 23:30 to 01:00 crosses midnight, so the difference is 30 + 60 minutes, or 01:30.
            Assert.Equal("01:30", Validacoes.HorasDiferenca("23:30", "01:00"));
            Assert.Equal("00:00", Validacoes.HorasDiferenca("", "01:00"));
            // Taking a larger time from a smaller one gives 00:00, never a negative time.
            Assert.Equal("00:00", Validacoes.HorasDiminuir("01:00", "02:00"));
            Assert.Equal("07:15", Validacoes.HorasDiminuir("08:45", "01:30"));
        }

        [Fact]
        public void NumerosEmPortuguesIdaEVolta()
        {
            // Uses a period for thousands and a comma for decimals, with 1234.567 rounded to 2
            // places.
            Assert.Equal("1.234,57", Validacoes.txtDouble(1234.567, 2));
            Assert.Equal(1234.57, Validacoes.valorDouble(Validacoes.txtDouble(1234.567, 2)));
            Assert.Equal(12345, Validacoes.valorInt(Validacoes.txtInt(12345)));
            // Text that is not a number and empty text both read as 0.
            Assert.Equal(0, Validacoes.valorInt("abc"));
            Assert.Equal(0.0, Validacoes.valorDouble(""));
        }
    }
}
