/*
 * Edits a scheduled maintenance record by reading and writing its DTO through bound properties.
 * The cycle type text ("Dias", "Horas" or "Km") decides which planned field is shown, which unit
 * label is used and which field is required. Salva validates first, sends the DTO to the fleet
 * service, copies the returned Id and TimeStamp back onto it and closes the view with true. Any
 * error, including a validation failure, is shown through the view and the view stays open.
 */
using System;
using GRBase.generico;
using GRBase.viewModel;
using Infra.TypeExtension;
using DataTransfer.DTO;
using Facilities.classes;
using Services = WebserviceClients.Services;
using System.Text;

namespace BriviRix.ViewModels
{
	public class ManutencaoAgendadaViewModel : VmBase
	{
		private readonly IView view;
		/// <summary>
		/// Every setter below writes straight into this DTO, and Salva sends this same object.
		/// </summary>
		private readonly ManutencaoAgendadaDTO manutencaoAgendada;
		//-------------------------------------------------------------------------
		public ManutencaoAgendadaViewModel(IView view, ManutencaoAgendadaDTO manutencaoAgendada, Boolean isModoConsulta)
		{
			this.view = view;
			this.manutencaoAgendada = manutencaoAgendada;
			//---
			IsModoConsulta = isModoConsulta;
		}
		//-------------------------------------------------------------------------
		private Boolean isModoConsulta;

		public Boolean IsModoConsulta
		{
			get { return isModoConsulta; }
			set {
				if (isModoConsulta == value) return;
				isModoConsulta = value;

				notify(nameof(IsModoConsulta));
			}
		}

		public Boolean IsCicloDias
		{
			// This is an exact, case-sensitive comparison. Any other cycle text makes all three
			// IsCiclo flags and all three visibility flags false.
			get { return manutencaoAgendada.TipoDeCiclo == "Dias"; }
		}

		public Boolean IsCicloHoras
		{
			get { return manutencaoAgendada.TipoDeCiclo == "Horas"; }
		}

		public Boolean IsCicloKm
		{
			get { return manutencaoAgendada.TipoDeCiclo == "Km"; }
		}

		public Boolean IsHorimetroVisivel
		{
			get { return manutencaoAgendada.TipoDeCiclo == "Horas"; }
		}

		public Boolean IsKmVisivel
		{
			get { return manutencaoAgendada.TipoDeCiclo == "Km"; }
		}

		public Boolean IsDataVisivel
		{
			get { return manutencaoAgendada.TipoDeCiclo == "Dias"; }
		}

		public Boolean IsEdicaoDoPrevistoPermitida
		{
			get { return Login.PodeAcessar((int)EFuncao.FrotaManutencaoAgendada_EditarPrevisto); }
		}

		public Boolean IsEdicaoDoRealizadoPermitida
		{
			get { return Login.PodeAcessar((int)EFuncao.FrotaManutencaoAgendada_EditarRealizado); }
		}

		public String DescricaoDoItemDeImobilizado
		{
			get
			{
				// A null or empty fleet code shows only the description. Otherwise the result is
				// "code - description".
				if (String.IsNullOrEmpty(manutencaoAgendada.CodigoDeFrota)) return manutencaoAgendada.DescricaoDoItemDeImobilizado;
				//---
				return manutencaoAgendada.CodigoDeFrota+ " - "+ manutencaoAgendada.DescricaoDoItemDeImobilizado;
			}
		}

		public String DescricaoDoTipoDeManutencao
		{
			get { return manutencaoAgendada.DescricaoDoTipoDeManutencao; }
		}

		public Decimal HorimetroPrevisto
		{
			// A stored null reads as 0. If the user enters 0 while the field is null, the setter
			// sees no change and leaves it null, so valida still reports it as missing under an
			// hours cycle.
			get { return manutencaoAgendada.HorimetroPrevisto ?? 0; }
			set {
				if (HorimetroPrevisto.Equals(value)) return;
				manutencaoAgendada.HorimetroPrevisto = value;

				notify(nameof(HorimetroPrevisto));
			}
		}

		public Decimal? KmPrevisto
		{
			// The type is nullable, but the getter never returns null, because a missing value
			// reads as 0.
			get { return manutencaoAgendada.KmPrevisto ?? 0; }
			set {
				if (KmPrevisto.Equals(value)) return;
				manutencaoAgendada.KmPrevisto = value;

				notify(nameof(KmPrevisto));
			}
		}

		public String DataPrevista
		{
			get {
				// The date is shown as dd/MM/yyyy text, and an empty string means no date.
				if (manutencaoAgendada.DataPrevista.HasValue) return manutencaoAgendada.DataPrevista.Value.ToString("dd/MM/yyyy");
				//---
				return String.Empty;
			}
			set {
				// The comparison is on the formatted text, so retyping the same date does nothing.
				// Any other text goes through MyDate.ParseNull.
				if (String.Equals(DataPrevista, value)) return;
				manutencaoAgendada.DataPrevista = MyDate.ParseNull(value);

				notify(nameof(DataPrevista));
			}
		}

		public Decimal HorimetroRealizado
		{
			get { return manutencaoAgendada.HorimetroRealizado ?? 0; }
			set {
				if (HorimetroRealizado.Equals(value)) return;
				manutencaoAgendada.HorimetroRealizado = value;

				notify(nameof(HorimetroRealizado));
			}
		}

		public Decimal? KmRealizado
		{
			get { return manutencaoAgendada.KmRealizado ?? 0; }
			set {
				if (KmRealizado.Equals(value)) return;
				manutencaoAgendada.KmRealizado = value;

				notify(nameof(KmRealizado));
			}
		}

		public String DataRealizada
		{
			get {
				if (manutencaoAgendada.DataRealizada.HasValue) return manutencaoAgendada.DataRealizada.Value.ToString("dd/MM/yyyy");
				//---
				return String.Empty;
			}
			set {
				if (String.Equals(DataRealizada, value)) return;
				manutencaoAgendada.DataRealizada = MyDate.ParseNull(value);

				notify(nameof(DataRealizada));
			}
		}

		public String Observacoes
		{
			get { return manutencaoAgendada.Observacoes; }
			set {
				if (String.Equals(Observacoes, value)) return;
				manutencaoAgendada.Observacoes = value;

				notify(nameof(Observacoes));
			}
		}

		public String UnidadePrevista
		{
			get {
				// This mapping matches UnidadeRealizada. A days cycle has no unit label because
				// its field is a date.
				switch (manutencaoAgendada.TipoDeCiclo)
				{
					case "Dias":
						//---
						return null;

					case "Horas":
						//---
						return "Horas";

					case "Km":
						//---
						return "Km";

					default:
						//---
						return null;
				}
			}
		}

		public String UnidadeRealizada
		{
			get {
				switch (manutencaoAgendada.TipoDeCiclo)
				{
					case "Dias":
						//---
						return null;

					case "Horas":
						//---
						return "Horas";

					case "Km":
						//---
						return "Km";

					default:
						//---
						return null;
				}
			}
		}
		//-------------------------------------------------------------------------
		public void Salva()
		{
			try
			{
				view.showWaitCursor();
				//---
				valida();
				//---
				var identificador = Services.Frota.SalvaManutencaoAgendada(Login.SessionId, manutencaoAgendada);
				// The identifier and timestamp are written back so the caller's DTO reflects the
				// saved record.
				manutencaoAgendada.Id = identificador.Id;
				manutencaoAgendada.TimeStamp = identificador.TimeStamp;
				//---
				view.Fecha(true);
			}
			catch (Exception e)
			{
				view.showMessage(e);
			}
			finally
			{
				view.showDefaultCursor();
			}
		}

		private void valida()
		{
			var sb = new StringBuilder();
			//---
			if (IsCicloHoras && !manutencaoAgendada.HorimetroPrevisto.HasValue) sb.AppendLine("Horímetro previsto não informado!");
			if (IsCicloKm && !manutencaoAgendada.KmPrevisto.HasValue) sb.AppendLine("Kilometragem prevista não informada!");
			if (IsCicloDias && !manutencaoAgendada.DataPrevista.HasValue)sb.AppendLine("Data prevista não informada!");
			//---
			if ((manutencaoAgendada.HorimetroRealizado > 0 || manutencaoAgendada.KmRealizado > 0) && !manutencaoAgendada.DataRealizada.HasValue) sb.AppendLine("Data da realização não informada!");
			//---
			if (sb.Length > 0) throw new Exception(sb.ToString());
		}
	}
}
