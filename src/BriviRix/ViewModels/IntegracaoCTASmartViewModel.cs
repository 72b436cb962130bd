/*
 * Shows a year, month and day tree of synchronization events read from REST endpoints, the events
 * of the chosen day and the full data of the chosen event. Selection flows downward: setting
 * NodeSelecionado reloads the event list for day nodes and selects its last entry. Setting
 * EventoSelecionado then fetches that event by id and hands its XML data to the view. The
 * constructor builds the tree and marks the newest day as selected, and Sincroniza repeats those
 * two steps after asking the server to synchronize. Each server call shows errors through
 * viewServices.ShowError and restores the cursor in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections.ObjectModel;
using Facilities.classes;
using Presentation.Infra.Collections;
using Presentation.Infra.Tree;
using DataTransfer.DTO;
using GRBase;
using GRBase.Interfaces;
using BriviRix.Interfaces;
using WebserviceClients.Rest;
using GRBase.viewModel;

namespace BriviRix.ViewModels
{
    public class IntegracaoCTASmartViewModel : VmBase, ISearchable
    {
        private readonly IIntegracaoCTASmartUserControl view;
        private readonly IViewServices viewServices = new ViewServices();
        private ObservableCollection<TreeItem> nodes = new ObservableCollection<TreeItem>();
        private ArvoreDeEventosCTASmartDTO arvore;
        private TreeItem nodeSelecionado;
        /// <summary>
        /// Raw events of the selected day, or an empty list for a year, a month or no selection;
        /// IsEventosVisiveis reads it.
        /// </summary>
        private List<EventoCTASmartDTO> eventos;
        private EventoVM eventoSelecionado;
        private string textToSearch;
        private EventoCTASmartDTO evento;

        public IntegracaoCTASmartViewModel(IIntegracaoCTASmartUserControl view)
        {
            this.view = view;
            // Order matters: selecionaUltimoDia can only mark a node after AtualizaArvore has
            // filled Nodes, and if the fetch fails Nodes stays empty and nothing is marked.
            AtualizaArvore();
            selecionaUltimoDia();
        }

        public string TextToSearch
        {
            get => textToSearch;
            set
            {
                // Ordinal equality stops repeated assignments, including the null-to-null reset in
                // atualizaEventos, from running another search.
                if(string.Equals(textToSearch, value, StringComparison.Ordinal))
                    return;

                textToSearch = value;
                notify(nameof(TextToSearch));

                try
                {
                    viewServices.ShowWaitCursor();
                    // Search filters the items Eventos holds at this moment, which is why
                    // atualizaEventos reassigns the text after refilling the collection.
                    Eventos.Search(textToSearch);
                }
                catch(Exception ex)
                {
                    viewServices.ShowError(ex);
                }
                finally
                {
                    viewServices.ShowDefaultCursor();
                }
            }
        }

        public bool IsEventosVisiveis => eventos != null && eventos.Any();
        public bool IsEventoVisivel => Evento != null;
        public bool IsSincronizacaoHabilitada => Login.PodeAcessar(1321);
        public bool IsExcecoesVisiveis => Evento != null && Evento.IsPossuiExcecoes;
        public ObservableCollection<TreeItem> Nodes
        {
            get => nodes;

            set
            {
                if(Equals(nodes, value))
                    return;

                nodes = value;
                notify(nameof(Nodes));
            }
        }

        public TreeItem NodeSelecionado
        {
            get => nodeSelecionado;

            set
            {
                if(Equals(nodeSelecionado, value))
                    return;

                nodeSelecionado = value;
                notify(nameof(NodeSelecionado));

                // The day's events are loaded first so Eventos is filled before the last one is
                // picked, and that pick cascades into fetching and showing the event. For a year
                // or month node the list is empty, so EventoSelecionado becomes null, Evento is
                // cleared and the view receives null data.
                atualizaEventos();
                EventoSelecionado = Eventos.Any() ? Eventos.Last() : null;
            }
        }

        public ExtendedObservableCollection<EventoVM> Eventos { get; } = new ExtendedObservableCollection<EventoVM>();

        public EventoVM EventoSelecionado
        {
            get => eventoSelecionado;

            set
            {
                if(Equals(eventoSelecionado, value))
                    return;

                eventoSelecionado = value;
                notify(nameof(EventoSelecionado));

                // The fetch must come before carregaEvento, which notifies and hands Evento.Dados
                // to the view; if the fetch throws, the error is shown and Evento keeps its
                // previous value.
                recuperaEvento();
                carregaEvento();
            }
        }

        public EventoCTASmartDTO Evento
        {
            get => evento;

            // Only recuperaEvento replaces the value, and each change re-raises every property
            // computed from it so title, data and exception panels refresh together.
            private set
            {
                if(Equals(evento, value))
                    return;

                evento = value;
                notify(nameof(IsEventoVisivel));
                notify(nameof(IsExcecoesVisiveis));
                notify(nameof(TituloDoEvento));
                notify(nameof(DadosDoEvento));
                notify(nameof(ExcecoesDoEvento));
                notify(nameof(Evento));
            }
        }

        public string TituloDoEvento
        {
            get
            {
                if(Evento != null)
                    return $"Sincronização Número {Evento.Id} - {Evento.DataEHora:dd/MM/yyyy HH:mm:ss} - Leituras: {Evento.NumeroDeItens}, Exceções: {Evento.NumeroDeExcecoes}";

                return null;
            }
        }

        public string DadosDoEvento
        {
            get
            {
                if(Evento == null)
                    return null;

                // Reformats Evento.Dados as indented XML for display; LoadXml throws if the text
                // is not well-formed XML, and that exception reaches whoever reads the property.
                var xDoc = new XmlDocument();
                xDoc.LoadXml(Evento.Dados);

                var sb = new StringBuilder();
                var xmlTextWriter = new XmlTextWriter(new StringWriter(sb));
                xmlTextWriter.Formatting = Formatting.Indented;

                xDoc.Save(xmlTextWriter);
                // Close flushes the writer into sb, so the text must not be read before it.
                xmlTextWriter.Close();

                return sb.ToString();
            }
        }

        public string ExcecoesDoEvento => Evento?.Excecoes;

        public void AtualizaArvore()
        {
            try
            {
                viewServices.ShowWaitCursor();
                // The tree is fetched before Nodes is cleared, so a failed request leaves the
                // existing tree in place.
                arvore = RestClient.Get<ArvoreDeEventosCTASmartDTO>("FrotaAPI/IntegracaoCTASmart/ArvoreDeEventos");
                // The same collection instance is cleared and refilled, so anything bound to Nodes
                // sees the change through collection notifications rather than a property change.
                Nodes.Clear();

                foreach(var ano in arvore.Anos)
                {
                    var nodeAno = criaNodeAno(ano);
                    Nodes.Add(nodeAno);

                    foreach(var mes in ano.Meses)
                    {
                        var nodeMes = criaNodeMes(mes);
                        nodeMes.Parent = nodeAno;
                        nodeAno.Nodes.Add(nodeMes);

                        foreach(var dia in mes.Dias)
                        {
                            var nodeDia = criaNodeDia(dia);
                            nodeDia.Parent = nodeMes;
                            nodeMes.Nodes.Add(nodeDia);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                viewServices.ShowError(ex);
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
                // Posts with no body; the tree is rebuilt and the newest day selected again only
                // if the call returns without throwing.
                RestClient.Post("FrotaAPI/IntegracaoCTASmart/Sincroniza", null);
                AtualizaArvore();
                selecionaUltimoDia();
            }
            catch(Exception ex)
            {
                viewServices.ShowError(ex);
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
                var parametros = RestClient.Get<ParametrosDeIntegracaoCTASmartDTO>("FrotaAPI/IntegracaoCTASmart/Parametros");
                // The normal cursor is restored before EditaParametros runs, so the editing view
                // does not appear under the wait cursor.
                viewServices.ShowDefaultCursor();
                view.EditaParametros(parametros);
            }
            catch(Exception ex)
            {
                viewServices.ShowError(ex);
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }

        private void atualizaEventos()
        {
            try
            {
                // Nivel 0 is a year and Nivel 1 a month, and neither loads events; only Nivel 2
                // day nodes trigger a request, with the date built from the node's year, month and
                // day. The wait cursor is shown only in that branch, while finally always restores
                // it.
                if(NodeSelecionado == null || NodeSelecionado.Nivel == 0 || NodeSelecionado.Nivel == 1)
                {
                    eventos = new List<EventoCTASmartDTO>();
                }
                else if(nodeSelecionado.Nivel == 2)
                {
                    var dia = NodeSelecionado.Dados as ArvoreDeEventosCTASmartDTO.NodeDia;
                    viewServices.ShowWaitCursor();
                    var data = new DateTime(dia.Ano, dia.Mes, dia.Dia);
                    eventos = RestClient.Get<List<EventoCTASmartDTO>>("FrotaAPI/IntegracaoCTASmart/Eventos", data);
                }

                // The filter is cleared before refilling and then reapplied. Example: with "abc"
                // typed, TextToSearch = null runs Search(null), the new items are added, and
                // TextToSearch = "abc" differs from null and runs Search("abc") over them; if the
                // text was already null, both assignments return early.
                var textoAnterior = textToSearch;
                Eventos.ClearAll();
                TextToSearch = null;

                // The loop variable shadows the evento field, which is not changed here.
                foreach(var evento in eventos)
                {
                    var vm = new EventoVM(evento);
                    Eventos.AddItem(vm);
                }

                TextToSearch = textoAnterior;
                notify("IsEventosVisiveis");
            }
            catch(Exception ex)
            {
                viewServices.ShowError(ex);
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }

        private void recuperaEvento()
        {
            try
            {
                viewServices.ShowWaitCursor();
                // A null selection clears Evento without a request; otherwise the complete event
                // is fetched by IdEvento.
                Evento = EventoSelecionado == null ? null : RestClient.Get<EventoCTASmartDTO>("FrotaAPI/IntegracaoCTASmart/Evento", EventoSelecionado.IdEvento);
            }
            catch(Exception ex)
            {
                viewServices.ShowError(ex);
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }

        private void carregaEvento()
        {
            // These notifications repeat those of the Evento setter, so the view refreshes even
            // when that setter returned early because the value had not changed.
            notify("TituloDoEvento");
            notify("DadosDoEvento");
            notify("ExcecoesDoEvento");
            notify("IsExcecoesVisiveis");
            view.ExibeDadosDoEvento(Evento?.Dados);
        }

        private TreeItem criaNodeAno(ArvoreDeEventosCTASmartDTO.NodeAno ano) =>
            new TreeItem()
            {
                Nodes = new ObservableCollection<TreeItem>(),
                Nivel = 0,
                Dados = ano,
                Texto = ano.Ano.ToString(),
                FontSize = "12"
            };

        private TreeItem criaNodeMes(ArvoreDeEventosCTASmartDTO.NodeMes mes) =>
            new TreeItem()
            {
                Nodes = new ObservableCollection<TreeItem>(),
                Nivel = 1,
                Dados = mes,
                Texto = mes.Descricao,
                FontSize = "12"
            };

        private TreeItem criaNodeDia(ArvoreDeEventosCTASmartDTO.NodeDia dia) =>
            new TreeItem()
            {
                Nivel = 2,
                Dados = dia,
                Texto = dia.Descricao,
                FontSize = "12"
            };

        /// <summary>
        /// Expands the last year and its last month, then marks that month's last day as selected,
        /// taking the last entries in the order the server sent them. It stops at any level with no
        /// children and does not assign NodeSelecionado itself.
        /// </summary>
        private void selecionaUltimoDia()
        {
            if(!Nodes.Any())
                return;

            var ultimoNodeAno = Nodes.Last();
            ultimoNodeAno.IsExpanded = true;

            if(!ultimoNodeAno.Nodes.Any())
                return;

            var ultimoNodeMes = ultimoNodeAno.Nodes.Last();
            ultimoNodeMes.IsExpanded = true;

            if(!ultimoNodeMes.Nodes.Any())
                return;

            var ultimoNodeDia = ultimoNodeMes.Nodes.Last();
            ultimoNodeDia.IsSelected = true;
        }

        /// <summary>
        /// Read-only row model; every property reads through to the DTO given at construction, and
        /// exactly one of the two icon flags is true.
        /// </summary>
        public class EventoVM : VmBase
        {
            public EventoCTASmartDTO Evento { get; }
            public int IdEvento => Evento.Id;
            public DateTime DataEHora => Evento.DataEHora;
            public string Origem => Evento.Origem;
            public int NumeroDeItens => Evento.NumeroDeItens;
            public int NumeroDeSucessos => Evento.NumeroDeSucessos;
            public int NumeroDeExcecoes => Evento.NumeroDeExcecoes;
            public bool IsIconeDeSucessoVisivel => !Evento.IsPossuiExcecoes;
            public bool IsIconeDeExcecoesVisivel => Evento.IsPossuiExcecoes;

            public EventoVM(EventoCTASmartDTO evento)
            {
                Evento = evento;
            }
        }
    }
}
