// STAND-IN: the string protector's runtime, which hid the product's strings behind numeric ids
// and which cannot be had. Each lookup gives a placeholder naming the id, "<" + id + ">", never
// a text: the hidden strings stay hidden.

/// <summary>The lookup that ProductSettings calls.</summary>
public static class ResourceLookup
{
    public static object aJ7UNyXlx(int id)
    {
        return "<" + id + ">";
    }
}

namespace Resources2
{
    /// <summary>The lookup that CommonFiles calls.</summary>
    public static class StringTable
    {
        public static object zP7twD3JEn(int id)
        {
            return ResourceLookup.aJ7UNyXlx(id);
        }
    }
}

namespace O9w3ofwJow6DcJ5qyV
{
    /// <summary>The lookup that the Help window calls.</summary>
    public static class axdiOHl2lfugK9GGs8
    {
        public static object hZ2mneFOm9(int id)
        {
            return ResourceLookup.aJ7UNyXlx(id);
        }
    }
}
