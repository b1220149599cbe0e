using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    /// <summary>
    /// Request for the embedded card-form URL. RefererUrls, FormFieldsShow and FormFieldsRequired
    /// are non-nullable, while colors, culture and brands are optional.
    /// </summary>
    public class OmniaPayIframeUrlRequest
    {
        /// <summary>
        /// White listed URLS
        /// </summary>
        public List<string> RefererUrls { get; set; }

        /// <summary>
        /// To toggle which fields to show (ZIP Code, Card Type and First/Last Name)
        /// </summary>
        public FormFieldsShow FormFieldsShow { get; set; }

        /// <summary>
        /// To toggle which fields are required (ZIP Code, Card Type and First/Last Name)
        /// </summary>
        public FormFieldsRequired FormFieldsRequired { get; set; }

        /// <summary>
        /// To pass custom color settings 
        /// </summary>
        public FormColors? FormColors { get; set; }

        /// <summary>
        /// Language (two-letter ISO 639-1 language code e.g. en or es)
        /// </summary>
        public string? CultureName { get; set; }

        /// <summary>
        /// Optional; null leaves the choice of accepted brands to the form's own setting.
        /// </summary>
        public CardBrands? CardBrands { get; set; }

        /// <summary>
        /// Processors the card should be tokenized with; the response returns one TokenModel per
        /// processor.
        /// </summary>
        public List<CardProcessor> CardProcessors { get; set; }
    }
}
