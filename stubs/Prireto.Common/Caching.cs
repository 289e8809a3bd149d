// Stand-in for the maker's shared library Prireto.Common (not available): the cache that the services are given.
using System.Collections.Concurrent;

namespace Prireto.Common.Abstractions.Caching;

/// <summary>Cache of loaded values; the second argument is an already computed value or a started task.</summary>
public interface ICacheService
{
    T GetOrLoad<T>(string key, T value);
    Task<T> GetOrLoadAsync<T>(string key, Task<T> valueTask);
    IList<T> GetOrLoadList<T>(string key, IList<T> values);
    Task<IList<T>> GetOrLoadListAsync<T>(string key, Task<IList<T>> valuesTask);
    void Set<T>(string key, T value);
}

/// <summary>In-memory cache for the lifetime of the process: one key space, the type is checked on read, null is never kept.</summary>
public class InMemoryCacheService : ICacheService
{
    private readonly ConcurrentDictionary<string, object> _entries = new();

    public T GetOrLoad<T>(string key, T value)
    {
        if (_entries.TryGetValue(key, out object? cached) && cached is T hit)
        {
            return hit;
        }
        Set(key, value);
        return value;
    }

    public async Task<T> GetOrLoadAsync<T>(string key, Task<T> valueTask)
    {
        if (_entries.TryGetValue(key, out object? cached) && cached is T hit)
        {
            _ = valueTask.ContinueWith(task => task.Exception, TaskContinuationOptions.OnlyOnFaulted);
            return hit;
        }
        return GetOrLoad(key, await valueTask.ConfigureAwait(false));
    }

    public IList<T> GetOrLoadList<T>(string key, IList<T> values) => GetOrLoad(key, values);

    public Task<IList<T>> GetOrLoadListAsync<T>(string key, Task<IList<T>> valuesTask) => GetOrLoadAsync(key, valuesTask);

    public void Set<T>(string key, T value)
    {
        if (value is null)
        {
            _entries.TryRemove(key, out _);
            return;
        }
        _entries[key] = value;
    }
}
