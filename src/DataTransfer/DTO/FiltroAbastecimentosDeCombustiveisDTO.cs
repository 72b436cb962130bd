/*
 * Filter for fuel refuelings that carries only a period.
 */
namespace DataTransfer.DTO
{
    public class FiltroAbastecimentosDeCombustiveisDTO
    {
        public BasicPeriodoDTO Periodo { get; set; }
    }
}
