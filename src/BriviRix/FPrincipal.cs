/*
 * Builds the main MDI window and fills its single Frota menu with one entry per screen. Each entry
 * holds a factory delegate. Clicking it either brings forward an open child of that form type or
 * creates, parents and shows a new one. Any exception thrown while creating or showing a screen is
 * shown in a message box instead of leaving the click handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BriviRix.MDIChilds;
using BriviRix.Views;

namespace BriviRix
{
    /// <summary>
    /// Janela principal (MDI); o menu Frota abre cada tela do módulo como filha.
    /// </summary>
    public class FPrincipal : Form
    {
        private readonly MenuStrip menu = new MenuStrip();
        private readonly ToolStripMenuItem mnFrota = new ToolStripMenuItem("&Frota");

        public FPrincipal()
        {
            Text = "BriviRix Frota";
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 720);
            WindowState = FormWindowState.Maximized;

            // Each entry uses a different form type, which lets abre find an already open screen
            // by its type alone.
            adiciona("Tipos de manutenção", () => new TiposDeManutencoesView());
            adiciona("Regras de manutenção", () => new RegrasDeManutencaoView());
            adiciona("Agenda de manutenções", () => new AgendaDeManutencoesView());
            adiciona("Abastecimentos de combustíveis", () => new AbastecimentosDeCombustiveisView());
            adiciona("Consumo de combustível", () => new FConsumoDeCombustivel());
            adiciona("Integração CTA Smart", () => new IntegracaoCTASmartMdiChildView());
            adiciona("Integração Nuntec", () => new IntegracaoNuntecMdiChildView());

            menu.Items.Add(mnFrota);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        /// <summary>
        /// The lambda captures cria, so the screen is built only when the item is clicked, not when
        /// the menu is filled.
        /// </summary>
        private void adiciona<T>(string texto, Func<T> cria) where T : Form
        {
            mnFrota.DropDownItems.Add(texto, null, (sender, e) => abre(cria));
        }

        private void abre<T>(Func<T> cria) where T : Form
        {
            // OfType also matches subtypes, so at most one child per form type opened through this
            // menu stays open.
            var aberta = MdiChildren.OfType<T>().FirstOrDefault();

            if (aberta != null)
            {
                aberta.Activate();
                return;
            }

            try
            {
                var tela = cria();
                // MdiParent is set before Show, so the form opens inside this window instead of as
                // a top-level one.
                tela.MdiParent = this;
                tela.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
