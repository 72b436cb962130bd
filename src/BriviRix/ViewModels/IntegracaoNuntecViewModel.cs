/*
 * Shows synchronization events as a year, month and day tree fetched over REST, with the events of
 * the selected day and the full detail of the selected event. The constructor builds the tree and
 * then expands down to the last day. Selection flows one way: setting NodeSelecionado reloads the
 * day's events and picks the last one, and setting EventoSelecionado fetches that event by id and
 * hands its data to the view. Sincroniza posts a sync request and then rebuilds the tree the same
 * way. Every server call runs between a wait cursor and a restored default cursor, and errors go
 * to the view services.
 */
using DataTransfer.DTO;
using GRBase.viewModel;
using BriviRix.Interfaces;
using GRBase.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Presentation.Infra.Collections;
using System.Xml;
using System.Text;
using System.IO;
using WebserviceClients.Rest;
using System.Linq;
using Presentation.Infra.Tree;
using GRBase;

namespace BriviRix.ViewModels
{
	public class IntegracaoNuntecViewModel : VmBase, ISearchable
	{
		private readonly IIntegracaoNuntecUserControl view;
		private readonly IViewServices viewServices = new ViewServices();
		private ArvoreDeEventosNuntecDTO arvore;
		private ObservableCollection<TreeItem> nodes = new ObservableCollection<TreeItem>();
		private TreeItem nodeSelecionado;
		/// <summary>
		/// Raw events of the current day. It stays null until atualizaEventos first runs, which is
		/// why IsEventosVisiveis checks for null.
		/// </summary>
		private List<EventoNuntecDTO> eventos;
		public ExtendedObservableCollection<EventoVM> Eventos { get; } = new ExtendedObservableCollection<EventoVM>();
		private EventoVM eventoSelecionado;
		private String textToSearch;
		public IntegracaoNuntecViewModel(IIntegracaoNuntecUserControl view)
		{
			this.view = view;
			AtualizaArvore();
			selecionaUltimoDia();
		}

		public String TextToSearch {
			get { return textToSearch; }
			set {
				// The equality guard skips the search when the text has not changed.
				// atualizaEventos relies on this when it clears the text and then restores it.
				if (String.Equals(textToSearch, value)) return;
				textToSearch = value;
				notify(nameof(TextToSearch));
				//---
				try
				{
					viewServices.ShowWaitCursor();
					//---
					Eventos.Search(textToSearch);
				}
				catch (Exception e)
				{
					viewServices.ShowError(e);
				}
				finally
				{
					viewServices.ShowDefaultCursor();
				}
			}
		}
		public Boolean IsEventosVisiveis
		{
			// False before any day has been loaded and also when the selected day has no events.
			get { return eventos != null && eventos.Any(); }
		}

		public Boolean IsEventoVisivel
		{
			get { return Evento != null; }
		}

		public Boolean IsSincronizacaoHabilitada
		{
			get { return Facilities.classes.Login.PodeAcessar((int)EFuncao.FrotaIntegracaoNuntec_Sincroniza); }
		}

		public Boolean IsExcecoesVisiveis
		{
			get { return Evento != null && Evento.IsPossuiExcecoes; }
		}

		//---
		public ObservableCollection<TreeItem> Nodes
		{
			get { return nodes; }
			set {
				if (Equals(nodes, value)) return;

				nodes = value;

				notify(nameof(Nodes));
			}
		}
		
		public TreeItem NodeSelecionado
		{
			get { return nodeSelecionado; }
			set {
				if (Equals(nodeSelecionado, value)) return;

				nodeSelecionado = value;
				//---
				notify(nameof(NodeSelecionado));
				//---
				atualizaEventos();
				// After a reload the newest (last) event is selected. An empty list gives null,
				// and recuperaEvento then clears Evento without a request.
				EventoSelecionado = Eventos.Any() ? Eventos.Last() : null;
			}
		}

		public EventoVM EventoSelecionado
		{
			get { return eventoSelecionado; }
			set {
				if (Equals(eventoSelecionado, value)) return;

				eventoSelecionado = value;

				notify(nameof(EventoSelecionado));
				//---
				recuperaEvento();
				carregaEvento();
			}
		}

		private EventoNuntecDTO evento;
		public EventoNuntecDTO Evento
		{
			get { return evento; }
			private set {
				// Returns early when the fetched event equals the current one. For that reason
				// carregaEvento repeats these notifications unconditionally.
				if (Equals(evento, value)) return;

				evento = value;
				//---
				notify(nameof(IsEventoVisivel));
				notify(nameof(IsExcecoesVisiveis));
				notify(nameof(TituloDoEvento));
				notify(nameof(DadosDoEvento));
				notify(nameof(ExcecoesDoEvento));

				notify(nameof(Evento));
			}
		}

		public String TituloDoEvento
		{
			get {
				if (Evento == null) return null;
				//---
				return $"Sincronização Número {Evento.Id} - {Evento.DataEHora:dd/MM/yyyy HH:mm:ss} - Leituras: {Evento.Origem}";
			}
		}

		public String DadosDoEvento
		{
			get
			{
				if (Evento == null) return null;
				//---
				var xml = new XmlDocument();
				// With a null resolver, external DTDs and entities referenced by the event XML are
				// not resolved while loading.
				xml.XmlResolver = null;
				// Malformed XML makes LoadXml throw an XmlException, and that exception escapes
				// this getter because nothing here catches it.
				xml.LoadXml(Evento.Dados);

				var xmlString = new StringBuilder();
				var stringWriter = new StringWriter(xmlString);
				var xmlTextWriter = new XmlTextWriter(stringWriter);
				xmlTextWriter.Formatting = Formatting.Indented;

				xml.Save(xmlTextWriter);
				// Closing flushes the writer, so the StringBuilder holds the whole indented text
				// before it is read.
				xmlTextWriter.Close();
				//---
				return xmlString.ToString();
			}
		}

		public String ExcecoesDoEvento
		{
			get
			{
				return Evento?.Excecoes;
			}
		}
		//-------------------------------------------------------------------------
		public void AtualizaArvore()
		{
			try
			{
				viewServices.ShowWaitCursor();
				//---
				arvore = RestClient.Get<ArvoreDeEventosNuntecDTO>("FrotaAPI/IntegracaoNuntec/ArvoreDeEventos");
				//--
				Nodes.Clear();
				foreach (var ano in arvore.Anos)
				{
					var nodeAno = criaNodeAno(ano);
					Nodes.Add(nodeAno);
					//---
					foreach (var mes in ano.Meses)
					{
						var nodeMes = criaNodeMes(mes);
						// Each month and day node links back to its parent, so the tree can be
						// walked upward.
						nodeMes.Parent = nodeAno;
						nodeAno.Nodes.Add(nodeMes);
						//---
						foreach (var dia in mes.Dias)
						{
							var nodeDia = criaNodeDia(dia);
							nodeDia.Parent = nodeMes;
							nodeMes.Nodes.Add(nodeDia);
						}
					}
				}
			}
			catch (Exception e)
			{
				viewServices.ShowError(e);
			}
			finally
			{
				viewServices.ShowDefaultCursor();
			}
		}

		public void Sincroniza()
		{
			try
			{
				viewServices.ShowWaitCursor();
				//---
				RestClient.Post("FrotaAPI/IntegracaoNuntec/Sincroniza", null);
				//---
				AtualizaArvore();
				selecionaUltimoDia();
			}
			catch (Exception e)
			{
				viewServices.ShowError(e);
			}
			finally
			{
				viewServices.ShowDefaultCursor();
			}
		}

		public void AlteraParametros()
		{
			try
			{
				viewServices.ShowWaitCursor();
				//---
				var parametros = RestClient.Get<ParametrosDeIntegracaoNuntecDTO>("FrotaAPI/IntegracaoNuntec/Parametros");
				//---
				viewServices.ShowDefaultCursor();
				//---
				view.EditaParametros(parametros);
			}
			catch (Exception e)
			{
				viewServices.ShowError(e);
			}
			finally
			{
				viewServices.ShowDefaultCursor();
			}
		}

		//-------------------------------------------------------------------------

		private void atualizaEventos()
		{
			try
			{
				// Year (level 0) and month (level 1) nodes show no events, and only day nodes
				// (level 2) query the server. Any other level keeps the previous list.
				if (NodeSelecionado == null || NodeSelecionado.Nivel == 0 || NodeSelecionado.Nivel == 1)
				{
					eventos = new List<EventoNuntecDTO>();
				}
				else if (nodeSelecionado.Nivel == 2)
				{
					// Dados holds the NodeDia object that criaNodeDia stored on the node.
					var dia = NodeSelecionado.Dados as ArvoreDeEventosNuntecDTO.NodeDia;
					//---
					viewServices.ShowWaitCursor();
					//---
					DateTime data = new DateTime(dia.Ano, dia.Mes, dia.Dia);
					eventos = RestClient.Get<List<EventoNuntecDTO>>("FrotaAPI/IntegracaoNuntec/Eventos", data);
				}
				//---
				var textoAnterior = textToSearch;

				Eventos.ClearAll();
				TextToSearch = null;
				foreach (var evento in eventos)
				{
					var eventoVm = new EventoVM(evento);
					Eventos.AddItem(eventoVm);
				}
				TextToSearch = textoAnterior;

				notify(nameof(IsEventosVisiveis));
			}
			catch (Exception e)
			{
				viewServices.ShowError(e);
			}
			finally
			{
				// The finally block also runs on the level 0 and 1 path, where no wait cursor was
				// shown.
				viewServices.ShowDefaultCursor();
			}
		}

		private void recuperaEvento()
		{
			try
			{
				viewServices.ShowWaitCursor();
				//---
				Evento = EventoSelecionado == null ? null : RestClient.Get<EventoNuntecDTO>("FrotaAPI/IntegracaoNuntec/Evento", EventoSelecionado.IdEvento);
			}
			catch (Exception e)
			{
				viewServices.ShowError(e);
			}
			finally
			{
				viewServices.ShowDefaultCursor();
			}
		}

		private void carregaEvento()
		{
			notify(nameof(TituloDoEvento));
			notify(nameof(DadosDoEvento));
			notify(nameof(ExcecoesDoEvento));
			notify(nameof(IsExcecoesVisiveis));
			//---

			view.ExibeDadosDoEvento(Evento?.Dados);
		}

		private TreeItem criaNodeAno(ArvoreDeEventosNuntecDTO.NodeAno ano)
		{
			var item = new TreeItem
			{
				Nodes = new ObservableCollection<TreeItem>(),
				Nivel = 0,
				Dados = ano,
				Texto = $"{ano.Ano}",
				FontSize = "12"
			};

			return item;
		}

		private TreeItem criaNodeMes(ArvoreDeEventosNuntecDTO.NodeMes mes)
		{
			var item = new TreeItem
			{
				Nodes = new ObservableCollection<TreeItem>(),
				Nivel = 1,
				Dados = mes,
				Texto = mes.Descricao,
				FontSize = "12"
			};

			return item;
		}

		private TreeItem criaNodeDia(ArvoreDeEventosNuntecDTO.NodeDia dia)
		{
			// Day nodes are leaves and get no child collection. selecionaUltimoDia reads Nodes
			// only on year and month nodes.
			var item = new TreeItem
			{
				Nivel = 2,
				Dados = dia,
				Texto = dia.Descricao,
				FontSize = "12"
			};

			return item;
		}

		private void selecionaUltimoDia()
		{
			// Walks to the last year, then the last month, then the last day, and stops at the
			// first empty level. For example, a last year with no months is expanded but nothing
			// is selected.
			if (!Nodes.Any()) return;
			//---
			var nodeAno = Nodes.Last();
			nodeAno.IsExpanded = true;
			//--
			if (!nodeAno.Nodes.Any()) return;
			//---
			var nodeMes = nodeAno.Nodes.Last();
			nodeMes.IsExpanded = true;
			//---
			if (!nodeMes.Nodes.Any()) return;
			//---
			var nodeDia = nodeMes.Nodes.Last();
			nodeDia.IsSelected = true;
		}
		//-------------------------------------------------------------------------
		public class EventoVM : VmBase
		{
			public EventoNuntecDTO Evento { get; }
			//---
			public Int32 IdEvento { get { return Evento.Id; } }
			public DateTime DataEHora { get { return Evento.DataEHora; } }
			public String Origem { get { return Evento.Origem; } }
			public Boolean IsIconeDeSucessoVisivel { get { return !Evento.IsPossuiExcecoes; } }
			public Boolean IsIconeDeExcecoesVisivel { get { return Evento.IsPossuiExcecoes; } }
			//---
			public EventoVM(EventoNuntecDTO evento)
			{
				Evento = evento;
			}

		}
	}
}
