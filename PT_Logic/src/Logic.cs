/*
 * Tests that e-mail text is not null, has exactly one @ and has a dotted domain, with no
 * whitespace anywhere.
 */
using System.Text.RegularExpressions;

namespace PT_Logic
{
    public static class Logic
    {
        public static bool IsValidEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
