/*
 * A TextBox that lets through only keystrokes forming a number: digits, control keys, and the
 * decimal separator, group separator, negative sign and space as its Allow… properties permit,
 * using the current culture's symbols. On validation, when CustomFormat is set and the text
 * parses, the value is rounded to AllowedDecimalPlaces and rewritten in that format.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace GRBase.components
{
    /// <summary>
    /// Caixa de texto que só aceita um número: dígitos e, conforme as Allow…, o separador decimal
    /// (até AllowedDecimalPlaces casas), o de milhar, o sinal e o espaço; CustomFormat formata o número ao sair.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public int AllowedDecimalPlaces { get; set; }

        public bool AllowGroupSeparator { get; set; }

        public bool AllowNegative { get; set; }

        public bool AllowSpace { get; set; }

        public string CustomFormat { get; set; }

        public NumericTextBox()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                var separador = Text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
                // Control keys always pass. A digit is refused only when it is typed after the
                // separator, with no selection, once the decimals are full: for "12,34" with the
                // separator at index 2 and 2 places, 5-2-1=2 ≥ 2, so a third decimal is refused.
                // The |= keeps a refusal set by base handlers.
                e.Handled |= char.IsDigit(e.KeyChar) && separador >= 0 && SelectionStart > separador && SelectionLength == 0 && Text.Length - separador - 1 >= AllowedDecimalPlaces;
                return;
            }

            var formato = CultureInfo.CurrentCulture.NumberFormat;
            var tecla = e.KeyChar.ToString();
            // The decimal separator is accepted once, and only when decimals are allowed. The sign
            // is accepted only at the start and only once. Group separators are accepted any
            // number of times. Each keystroke is a single character, so a culture symbol longer
            // than one character never matches.
            var aceita = (AllowedDecimalPlaces > 0 && tecla == formato.NumberDecimalSeparator && !Text.Contains(formato.NumberDecimalSeparator))
                || (AllowGroupSeparator && tecla == formato.NumberGroupSeparator)
                || (AllowNegative && tecla == formato.NegativeSign && SelectionStart == 0 && !Text.Contains(formato.NegativeSign))
                || (AllowSpace && e.KeyChar == ' ');

            e.Handled = !aceita;
        }

        protected override void OnValidated(EventArgs e)
        {
            // Text that does not parse stays as typed. For example, 3.14159 with 2 places is
            // formatted from 3.14.
            if (CustomFormat != null && decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var valor))
            {
                Text = Math.Round(valor, AllowedDecimalPlaces).ToString(CustomFormat, CultureInfo.CurrentCulture);
            }

            base.OnValidated(e);
        }
    }
}
