/*
 * Saves a derived state object as JSON in a key-value store and reloads it. Loading copies
 * properties onto the existing instance rather than replacing it.
 */
using Oblatia.AdminTools.DataModel;
using System.Linq;
using System.Text.Json;

namespace AdminTools.Panels.SidePanel;

public abstract class StoreState<TSelf> where TSelf : StoreState<TSelf>
{
    public void Load(IKeyValueStore store, string storageKey)
    {
        // The cast fails only when the runtime type is not TSelf, and then loading does nothing.
        if (this as TSelf is not TSelf self)
            return;

        string? json = store.Load(storageKey);
        // A missing key keeps the current values.
        if (json is null)
            return;

        // Malformed JSON is swallowed, leaving the current values untouched.
        try
        {
            var saved = JsonSerializer.Deserialize<TSelf>(json);
            if (saved != null)
                ApplyProps(self, saved);
        }
        catch
        {
        }
    }

    public void Save(IKeyValueStore store, string storageKey)
    {
        if (this as TSelf is not TSelf self)
            return;

        var json = JsonSerializer.Serialize<TSelf>(self);
        store.Save(storageKey, json);
    }

    private void ApplyProps(TSelf self, TSelf saved)
    {
        // Uses the runtime type, so subclass properties are included. Properties absent from the
        // JSON carry the deserialized object's initializer defaults and overwrite the current
        // values.
        var props = self.GetType().GetProperties()
            .Where(x => x.CanRead && x.CanWrite);

        foreach (var prop in props)
        {
            var value = prop.GetValue(saved);
            prop.SetValue(self, value);
        }
    }
}
