/*
 * Sends notes to, and reads them from, the related products API using the session's API key and
 * bearer token. The three write methods POST a note and return the note the server sends back. The
 * two read methods fetch a list and convert each PostedDate from UTC to the machine's local time
 * before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using System.Net.Http.Json;
using Microsoft.AspNetCore.WebUtilities;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Models;

namespace Zenlaria.App.Lms.Providers
{
    public class NoteProvider : INoteProvider
    {
        private readonly SessionContext sessionContext;

        public NoteProvider(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        public async Task<Note> AddNote(Note note, CancellationToken cancellation)
        {
            // The parameter is reassigned to the server's copy, so the caller gets whatever the
            // API filled in, while the object the caller passed is not changed by this method.
            note = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/Note", false)
                .PostJsonAsync(note, cancellation)
                .ReceiveJson<Note>();
            return note;
        }

        public async Task<Note> AddReadNote(Note note, CancellationToken cancellation)
        {
            // Same request and reply as AddNote, but posted to the AddReadNote route.
            note = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/Note/AddReadNote", false)
                .PostJsonAsync(note, cancellation)
                .ReceiveJson<Note>();
            return note;
        }

        public async Task<Note> UpdateNote(Note note, CancellationToken cancellation)
        {
            // Updates go out as a POST to a named route, not as a PUT, and the reply replaces the
            // local note.
            note = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/Note/UpdateNote", false)
                .PostJsonAsync(note, cancellation)
                .ReceiveJson<Note>();
            return note;
        }

        public async Task<IEnumerable<Note>> GetNotes(uint recordId, ObjectMaster objectMaster, CancellationToken cancellation)
        {
            // The enum is cast to its number for the path, so record 5 with an ObjectMaster value
            // of 3 requests api/Note/GetNotes/5/3.
            var notes = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment($"api/Note/GetNotes/{recordId}/{(int)objectMaster}", false)
                .GetJsonAsync<List<Note>>(cancellation);

            // Select changes the same Note objects, and ToList runs it at once. A JSON null body
            // would leave notes null and make Select throw.
            return notes.Select(n =>
            {
                // An Unspecified Kind is treated as UTC; a PostedDate whose Kind is Local makes
                // ConvertTimeFromUtc throw ArgumentException.
                n.PostedDate = TimeZoneInfo.ConvertTimeFromUtc(n.PostedDate, TimeZoneInfo.Local);
                return n;
            }).ToList();
        }

        public async Task<IEnumerable<Note>> GetUnreadNotes(uint customerId, CancellationToken cancellation)
        {
            // Only the customer id appears in the path; which notes count as unread is left to the
            // server.
            var notes = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment($"api/Note/GetUnreadNotes/{customerId}", false)
                .GetJsonAsync<List<Note>>(cancellation);

            return notes.Select(n =>
            {
                // Same UTC-to-local conversion as GetNotes, so both lists show times in the same
                // zone.
                n.PostedDate = TimeZoneInfo.ConvertTimeFromUtc(n.PostedDate, TimeZoneInfo.Local);
                return n;
            }).ToList();
        }
    }
}
