/*
 * Two kinds of helpers: plain string checks for use in Must or elsewhere, and rule-builder
 * extensions that add FluentValidation rules with the same meaning. The regex rules use "*", so an
 * empty string always matches. Pair them with NotNullOrWhitespace when a value is required.
 */
using FluentValidation;

using Microsoft.Extensions.Localization;

using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace Zenlaria.App.Components.Validation
{
	[ExcludeFromCodeCoverage]
	public static class ValidationExtensions
	{
		/// <summary>
		/// An empty string returns true, and Regex.IsMatch throws on null.
		/// </summary>
		public static bool HasOnlyNumbers(this string s) => Regex.IsMatch(s, "^[0-9]*$");

		public static bool IsNotNullOrWhiteSpace(this string s)
		{
			return !string.IsNullOrWhiteSpace(s);
		}

		/// <summary>
		/// Whitespace-only input fails even when long enough, so "   " with a minimum of 2 returns
		/// false.
		/// </summary>
		public static bool HasMinimumLength(this string s, int minimumLength)
		{
			if (string.IsNullOrWhiteSpace(s))
				return false;

			if (s.Length < minimumLength)
				return false;

			return true;
		}

		public static bool HasExactLength(this string s, int exactLength)
		{
			if (string.IsNullOrWhiteSpace(s))
				return false;

			if (s.Length != exactLength)
				return false;

			return true;
		}

		/// <summary>
		/// Every character of s must appear somewhere in characterList: "abc" against "cba" is
		/// true. Either string empty returns false.
		/// </summary>
		public static bool HasOnlyCharactersFromList(this string s, string characterList)
		{
			if (string.IsNullOrEmpty(characterList) || string.IsNullOrEmpty(s))
				return false;

			var stringInArray = s.ToArray();

			foreach (var c in stringInArray)
			{
				if (!characterList.Contains(c))
					return false;
			}

			return true;
		}

		public static IRuleBuilderOptions<T, TProperty> WithResourceMessage<T, TProperty>(this IRuleBuilderOptions<T, TProperty> rule, IStringLocalizer resource, string resourceKey)
		{
			var message = resource[resourceKey];

			return rule.WithMessage(message);
		}

		/// <summary>
		/// The tokens fill the numbered placeholders of the resource text; for example, "Must be
		/// {0} digits" with "5" gives "Must be 5 digits".
		/// </summary>
		public static IRuleBuilderOptions<T, TProperty> WithResourceMessage<T, TProperty>(this IRuleBuilderOptions<T, TProperty> rule, IStringLocalizer resource, string resourceKey,
			params string[] tokens)
		{
			var message = string.Format(resource[resourceKey], tokens);

			return rule.WithMessage(message);
		}

		public static IRuleBuilderOptions<T, string?> Length<T>(this IRuleBuilder<T, string?> rule, uint length)
		{
			return rule.Must(val => !string.IsNullOrWhiteSpace(val) && val.Length == length);
		}

		/// <summary>
		/// Null or blank passes; any other value must have exactly the given length.
		/// </summary>
		public static IRuleBuilderOptions<T, string?> LengthOrEmpty<T>(this IRuleBuilder<T, string?> rule, uint length)
		{
			return rule.Must(val => string.IsNullOrWhiteSpace(val) || val.Length == length);
		}

		public static IRuleBuilderOptions<T, string?> Only<T>(this IRuleBuilder<T, string?> rule, string pattern)
		{
			return rule.Matches(pattern);
		}

		public static IRuleBuilderOptions<T, string?> OnlyNumbers<T>(this IRuleBuilder<T, string?> rule)
		{
			return rule.Matches("^[0-9]*$");
		}

		public static IRuleBuilderOptions<T, string?> OnlyCharacters<T>(this IRuleBuilder<T, string?> rule)
		{
			return rule.Matches("^[a-zA-Z]*$");
		}

		public static IRuleBuilderOptions<T, string?> OnlyNumbersAndCharacters<T>(this IRuleBuilder<T, string?> rule)
		{
			return rule.Matches("^[a-zA-Z0-9]*$");
		}

		public static IRuleBuilderOptions<T, string?> ValidName<T>(this IRuleBuilder<T, string?> rule)
		{
			// Allows letters, hyphens, whitespace and apostrophes, so "O'Neil-Smith" passes and
			// "R2" fails.
			return rule.Matches(@"^[a-zA-Z-\s']*$");
		}

		public static IRuleBuilderOptions<T, string?> NotNullOrWhitespace<T>(this IRuleBuilder<T, string?> rule)
		{
			return rule.Must(val => !string.IsNullOrWhiteSpace(val));
		}
	}
}
