using System.Linq;
using Domain.service;
using Xunit;

namespace BriviRix.Tests
{
    public class FilterManagerTest
    {
        public class Linha
        {
            public string Cor { get; set; }
            public int Numero { get; set; }
        }

        private static Linha[] linhas(params string[] cores)
        {
            return cores.Select((c, i) => new Linha { Cor = c, Numero = i + 1 }).ToArray();
        }

        [Fact]
        public void OpcaoDesmarcadaFiltraMarcaAColunaEContinuaAoTrocarOsDados()
        {
            var filtro = new FilterManager<Linha>(linhas("verde", "azul", "verde", "amarelo"));

            var opcoes = filtro.GetOptions("Cor");
            Assert.Equal(new[] { "amarelo", "azul", "verde" }, opcoes.Select(o => o.Caption));
            Assert.True(opcoes.All(o => o.Selected));
            Assert.False(filtro.IsFiltered("Cor"));

            opcoes.Single(o => o.Caption == "verde").Selected = false;
            filtro.ApplyFilters();
            Assert.Equal(new[] { 2, 4 }, filtro.FilteredData.Select(l => l.Numero));
            Assert.True(filtro.IsFiltered("Cor"));
            Assert.False(filtro.IsFiltered("Numero"));

            filtro.ReplaceOriginalData(linhas("verde", "branco", "azul"));
            Assert.Equal(new[] { "branco", "azul" }, filtro.FilteredData.Select(l => l.Cor));
            Assert.Equal(new[] { "azul:True", "branco:True", "verde:False" }, filtro.GetOptions("Cor").Select(o => o.Caption + ":" + o.Selected));
        }
    }
}
