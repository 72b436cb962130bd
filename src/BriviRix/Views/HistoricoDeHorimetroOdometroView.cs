/*
 * Read-only grid of one asset's meter readings, built by passing a title, the readings and three
 * columns to FConsultaEmGrade. The reading header depends on the unit: "Km" gives odometer, and
 * any other value gives hour meter.
 */
using DataTransfer.DTO;
using Facilities.classes;
using GRBase.generico;

namespace BriviRix.Views
{
    public class HistoricoDeHorimetroOdometroView : FConsultaEmGrade
    {
        public HistoricoDeHorimetroOdometroView(HistoricoDeHorimetroOdometroDTO historico)
            : base($"Histórico de horímetro/odômetro - {historico.CodigoDeFrota} {historico.Descricao}", historico.Leituras,
                DataGridFacilities.Coluna("Data", "Data", 100, "dd/MM/yyyy"),
                DataGridFacilities.Coluna("HorimetroOdometro", historico.UnidadeDeTrabalho == "Km" ? "Odômetro (Km)" : "Horímetro (Horas)", 130, "#,##0.0"),
                DataGridFacilities.Coluna("Origem", "Origem"))
        {
        }
    }
}
