/*
 * Holds a device's id, name and guid, with equality and hashing based only on the guid, so devices
 * sharing a guid count as one in sets and dictionaries.
 */
using System;

namespace TormeLia.Templates;

public class TemplateDevice : IEquatable<TemplateDevice> {
    public int id { get; set; }
    public string name { get; set; }
    public Guid guid { get; set; }

    public TemplateDevice() { }

    public TemplateDevice(int id, string name) {
        this.id = id;
        this.name = name;
    }

    public TemplateDevice(int id, string name, Guid guid) {
        this.id = id;
        this.name = name;
        this.guid = guid;
    }

    public bool Equals(TemplateDevice other) {
        return other != null && guid.Equals(other.guid);
    }

    /// <summary>
    /// A non-device argument becomes null through the cast, so it compares unequal.
    /// </summary>
    public override bool Equals(object obj) {
        return Equals(obj as TemplateDevice);
    }

    public override int GetHashCode() {
        return guid.GetHashCode();
    }
}
