// Stand-in for the Unity engine (Object.Instantiate): deep copy of a GameObject tree with its components and their serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {
    // Unity's copy rules: a field is copied when it is public or [SerializeField], not static, readonly or
    // [NonSerialized], and its type is serializable (primitives, strings, enums, engine objects as references,
    // engine value types, [Serializable] classes and structs, one-dimensional arrays and List<T> of those).
    // References to objects inside the copied tree point to their copies; references outside stay.
    internal static class ObjectCloner {
        const int MaxDepth = 7;
        const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Transform parent) {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component component = original as Component;
            if (go == null && component == null) {
                Object copy = original.CloneAsset();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = go != null ? go : component.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(source, map);
            root.name = source.name + "(Clone)";

            Transform t = root.transform;
            if (parent != null) {
                t.SetParent(parent, false);
            } else {
                t.localPosition = source.transform.position;
                t.localRotation = source.transform.rotation;
            }
            foreach (KeyValuePair<Object, Object> pair in map) {
                Component from = pair.Key as Component;
                if (from != null && !(from is Transform)) CopyFields(from, pair.Value, from.GetType(), map, 0);
            }
            root.SetActive(source.activeSelf);
            return go != null ? (Object)root : map[component];
        }

        // Copies the GameObjects and creates their components; the copy's root stays inactive until fields are in.
        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map) {
            GameObject copy = new GameObject(source.name, source.transform is RectTransform, false);
            copy.layer = source.layer;
            copy.tag = source.tag;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.CopyLocalValues(source.transform);
            for (int i = 0; i < source.m_Components.Count; i++) {
                Component c = source.m_Components[i];
                if (c is Transform || c.m_Destroyed) continue;
                Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                Behaviour b = c as Behaviour;
                if (b != null) ((Behaviour)made).m_Enabled = b.m_Enabled;
                copy.Attach(made);
                map[c] = made;
            }
            foreach (Transform child in source.transform.m_Children) {
                if (child.m_Destroyed) continue;
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform.SetParent(copy.transform, false);
                childCopy.SetActiveSelfOnly(child.gameObject.activeSelf);
            }
            return copy;
        }

        static FieldInfo[] SerializedFields(Type type) {
            FieldInfo[] fields;
            if (s_Fields.TryGetValue(type, out fields)) return fields;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                    && t != typeof(Component) && t != typeof(Object) && t != typeof(object) && t != typeof(ValueType); t = t.BaseType) {
                foreach (FieldInfo f in t.GetFields(FieldFlags)) {
                    if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (!IsSerializable(f.FieldType, true)) continue;
                    list.Add(f);
                }
            }
            fields = list.ToArray();
            s_Fields[type] = fields;
            return fields;
        }

        static bool IsSerializable(Type t, bool allowCollection) {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return allowCollection && t.GetArrayRank() == 1 && IsSerializable(t.GetElementType(), false);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
                return allowCollection && IsSerializable(t.GetGenericArguments()[0], false);
            }
            return IsSerializableCustom(t);
        }

        // The engine's own value types and [Serializable] classes and structs written outside the .NET library.
        static bool IsSerializableCustom(Type t) {
            if (t.IsGenericType || t.IsAbstract || t.IsInterface || t.IsPointer || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.Assembly == typeof(object).Assembly || (t.Namespace != null && t.Namespace.StartsWith("System"))) return false;
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return true;
            return (t.Attributes & TypeAttributes.Serializable) != 0;
        }

        static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map, int depth) {
            foreach (FieldInfo f in SerializedFields(type)) {
                object value;
                if (CloneValue(f.GetValue(from), f.FieldType, map, depth, out value)) f.SetValue(to, value);
            }
        }

        static bool CloneValue(object value, Type type, Dictionary<Object, Object> map, int depth, out object result) {
            result = value;
            if (type.IsPrimitive || type.IsEnum || type == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(type)) {
                Object mapped;
                if (value != null && map.TryGetValue((Object)value, out mapped)) result = mapped;
                return true;
            }
            if (type.IsArray) {
                Type element = type.GetElementType();
                Array source = (Array)value;
                Array array = Array.CreateInstance(element, source == null ? 0 : source.Length);
                for (int i = 0; i < array.Length; i++) {
                    object item;
                    if (CloneValue(source.GetValue(i), element, map, depth, out item)) array.SetValue(item, i);
                }
                result = array;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                Type element = type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(type);
                if (value != null) {
                    foreach (object v in (IList)value) {
                        object item;
                        if (!CloneValue(v, element, map, depth, out item)) item = element.IsValueType ? Activator.CreateInstance(element) : null;
                        list.Add(item);
                    }
                }
                result = list;
                return true;
            }
            if (type.IsValueType && type.Assembly == typeof(Object).Assembly) return true;
            if (depth >= MaxDepth) return false;
            // A null field, array item or list item of a [Serializable] class type stays null in
            // the copy here. Unity's serializer does otherwise: it never keeps such a plain class
            // value as null, so the copy gets a new instance with default field values.
            if (value == null) {
                result = null;
                return true;
            }
            object copy;
            if (type.IsValueType) {
                copy = value;
            } else if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null) {
                copy = Activator.CreateInstance(type, true);
            } else {
                copy = RuntimeHelpers.GetUninitializedObject(type);
            }
            CopyFields(value, copy, type, map, depth + 1);
            result = copy;
            return true;
        }
    }
}
