/*
 * Defines the JSON value kinds, with None at zero, and a parameterless delegate that returns an
 * IJsonWrapper.
 */
using System;

namespace LitJson {
    public enum JsonType {
        None,

        Object,
        Array,
        String,
        Int,
        Long,
        Double,
        Boolean
    }

    public delegate IJsonWrapper WrapperFactory ();
}
