/*
 * Text and clock helpers that build URL slugs from titles, strip accents, and give the current São
 * Paulo wall-clock time.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Framework.Tools
{
    public static class Helpers
    {
        // "Promoção de Verão 2026!" -> "promoção-de-verão-2026": the accents stay for RemoverAcentos.
        public static string LimparUrl(string texto)
        {
            var semPontuacao = Regex.Replace(texto.ToLowerInvariant(), @"[^\p{L}\p{N}\s-]", "");
            // Runs of spaces and hyphens collapse to one hyphen, so "  a -- b  " ends as "a-b".
            return Regex.Replace(semPontuacao, @"[\s-]+", "-").Trim('-');
        }

        public static string RemoverAcentos(string texto)
        {
            // FormD splits "ação" into base letters plus combining marks, and dropping those marks
            // gives "acao".
            var letras = texto.Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            return string.Concat(letras).Normalize(NormalizationForm.FormC);
        }

        public static DateTime HorarioBrasilia()
        {
            // The result holds São Paulo local time, with Kind Unspecified.
            return TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, "America/Sao_Paulo");
        }
    }
}
