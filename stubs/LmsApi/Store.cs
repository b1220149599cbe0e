// Stand-in for the LMS API's database: named in-memory tables of the app's own model classes,
// seeded at start from seed.json, plus the JSON helpers the endpoints answer with (Newtonsoft,
// PascalCase, enums as numbers: what the app's Flurl 3 providers read and send).
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LmsApi;

public class Store
{
    private readonly JObject seed;
    private readonly ConcurrentDictionary<string, object> tables = new();
    private long nextId = 100000;

    public object Gate { get; } = new();

    private Store(JObject seed) => this.seed = seed;

    /// <summary>
    /// Reads the seed; a date written "@today+N" (or "@today-N", optionally "T14:00") is that many
    /// days from the day the stand-in starts, so the seeded dates stay current.
    /// </summary>
    public static Store Load(string path)
    {
        var seed = JObject.Parse(File.ReadAllText(path), new JsonLoadSettings());
        foreach (var value in seed.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String && ((string)v.Value).StartsWith("@today")).ToList())
        {
            var text = ((string)value.Value)["@today".Length..];
            var time = text.Contains('T') ? TimeSpan.Parse(text[(text.IndexOf('T') + 1)..]) : TimeSpan.Zero;
            var days = int.Parse(text.Contains('T') ? text[..text.IndexOf('T')] : text);
            var date = DateTime.Today.AddDays(days).Add(time);
            value.Value = time == TimeSpan.Zero && !text.Contains('T') ? date.ToString("yyyy-MM-dd") : date.ToString("yyyy-MM-ddTHH:mm:ss");
        }
        return new Store(seed);
    }

    /// <summary>A seeded value (company, settings ...) read as the given type.</summary>
    public T Value<T>(string name) => seed[name] is { } token ? token.ToObject<T>(Json.Serializer) : default;

    /// <summary>The table of that name, read from the seed the first time it is asked for.</summary>
    public Table<T> Table<T>(string name, string keyProperty = "Id") where T : class
        => (Table<T>)tables.GetOrAdd(name, _ =>
        {
            var rows = seed[name] is JArray array ? array.ToObject<List<T>>(Json.Serializer) : new List<T>();
            return new Table<T>(this, rows, keyProperty);
        });

    public uint NextId() => (uint)Interlocked.Increment(ref nextId);

    /// <summary>Working state that is not a table (hand-offs, sent PINs ...), one object per name.</summary>
    public T State<T>(string name) where T : new() => (T)tables.GetOrAdd("state:" + name, _ => new T());
}

/// <summary>
/// Rows of one model type keyed by one of its properties; a key of 0 (or null) on save means new.
/// </summary>
public class Table<T> where T : class
{
    private readonly Store store;
    private readonly List<T> rows;
    private readonly PropertyInfo key;

    public Table(Store store, List<T> rows, string keyProperty)
    {
        this.store = store;
        this.rows = rows;
        key = typeof(T).GetProperty(keyProperty) ?? throw new ArgumentException($"{typeof(T).Name} has no {keyProperty}");
    }

    public uint KeyOf(T row) => Convert.ToUInt32(key.GetValue(row) ?? 0u);

    public List<T> All()
    {
        lock (store.Gate) return rows.ToList();
    }

    public List<T> Where(Func<T, bool> filter)
    {
        lock (store.Gate) return rows.Where(filter).ToList();
    }

    public T Find(uint id)
    {
        lock (store.Gate) return rows.FirstOrDefault(r => KeyOf(r) == id);
    }

    /// <summary>Adds the row (giving it a new key) or replaces the stored row with the same key.</summary>
    public uint Save(T row)
    {
        lock (store.Gate)
        {
            var id = KeyOf(row);
            var index = id == 0 ? -1 : rows.FindIndex(r => KeyOf(r) == id);
            if (index >= 0)
            {
                rows[index] = row;
            }
            else
            {
                if (id == 0)
                {
                    id = store.NextId();
                    var type = Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType;
                    key.SetValue(row, Convert.ChangeType(id, type));
                }
                rows.Add(row);
            }
            return id;
        }
    }

    public bool Delete(uint id)
    {
        lock (store.Gate) return rows.RemoveAll(r => KeyOf(r) == id) > 0;
    }

    public int DeleteWhere(Func<T, bool> filter)
    {
        lock (store.Gate) return rows.RemoveAll(r => filter(r));
    }
}

public static class Json
{
    public static readonly JsonSerializerSettings Settings = new()
    {
        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        DateParseHandling = DateParseHandling.DateTime,
    };

    public static readonly JsonSerializer Serializer = JsonSerializer.Create(Settings);

    /// <summary>Answers the object as JSON the way the app's Newtonsoft reader expects it.</summary>
    public static IResult Ok(object value) => Results.Text(JsonConvert.SerializeObject(value, Settings), "application/json");

    public static async Task<T> Body<T>(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body);
        var text = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(text) ? default : JsonConvert.DeserializeObject<T>(text, Settings);
    }

    /// <summary>A copy through JSON: turns one model into another with the same property names.</summary>
    public static T Copy<T>(object value) => value is null ? default : JToken.FromObject(value, Serializer).ToObject<T>(Serializer);
}
