// Stand-in for the Unity engine: what the scripts and stand-ins call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public class RequireComponent : Attribute
{
    /// <summary>
    /// The type is dropped, so adding a component here adds nothing it requires; Unity adds the
    /// required component as well.
    /// </summary>
    public RequireComponent(Type requiredComponent)
    {
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public override string ToString()
    {
        return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }
}

public class GameObject
{
    private readonly List<Component> m_components = new List<Component>();

    public int layer;
    public readonly Transform transform;

    public GameObject()
    {
        transform = AddComponent<Transform>();
    }

    /// <summary>
    /// Runs no Awake or Start; Unity calls Start itself before the component's first frame, so code
    /// here sends Start by hand.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        m_components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return m_components.OfType<T>().FirstOrDefault();
    }

    // As Unity's messages do, it calls private methods too
    public void SendMessage(string methodName, params object[] args)
    {
        foreach (Component component in m_components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A message that no component takes is dropped silently; Unity's SendMessage by
            // default logs an error when nothing receives it.
            if (method != null)
                method.Invoke(component, args);
        }
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }

    public Transform transform { get { return gameObject.transform; } }

    public T GetComponent<T>() where T : Component
    {
        return gameObject.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
}

// Not parented: its local and world positions are one
public class Transform : Component
{
    public Vector3 position;

    public Vector3 localPosition { get { return position; } set { position = value; } }
}

// An orthographic camera on a square screen, looking along z
public class Camera : Component
{
    public static readonly List<Camera> allCameras = new List<Camera>();

    public float orthographicSize = 1f;
    public int cullingMask = -1;

    public Camera()
    {
        allCameras.Add(this);
    }

    public Vector3 WorldToViewportPoint(Vector3 position)
    {
        Vector3 offset = position - transform.position;
        return new Vector3(offset.x / (2f * orthographicSize) + 0.5f, offset.y / (2f * orthographicSize) + 0.5f, offset.z);
    }

    public Vector3 ViewportToWorldPoint(Vector3 position)
    {
        Vector3 eye = transform.position;
        return new Vector3(eye.x + (position.x - 0.5f) * 2f * orthographicSize, eye.y + (position.y - 0.5f) * 2f * orthographicSize, eye.z + position.z);
    }
}

public delegate void AndroidJavaRunnable();

// Unity's bridge to Java: its classes are those of AndroidDevice.cs
public class AndroidJavaObject : IDisposable
{
    private readonly Type m_class;
    private readonly object m_instance;

    internal AndroidJavaObject(Type javaClass, object instance)
    {
        m_class = javaClass;
        m_instance = instance;
    }

    public void Call(string methodName, params object[] args)
    {
        m_class.GetMethod(methodName).Invoke(m_instance, args);
    }

    public T Call<T>(string methodName, params object[] args)
    {
        return ToJava<T>(m_class.GetMethod(methodName).Invoke(m_instance, args));
    }

    public T CallStatic<T>(string methodName, params object[] args)
    {
        return Call<T>(methodName, args);
    }

    public T GetStatic<T>(string fieldName)
    {
        return ToJava<T>(m_class.GetField(fieldName).GetValue(null));
    }

    private static T ToJava<T>(object value)
    {
        return value is T ? (T)value : (T)(object)new AndroidJavaObject(value.GetType(), value);
    }

    public void Dispose()
    {
    }
}

public class AndroidJavaClass : AndroidJavaObject
{
    // '$' names a nested class in Java, '+' in .NET
    public AndroidJavaClass(string className) : base(typeof(AndroidJavaClass).Assembly.GetType(className.Replace('$', '+')), null)
    {
    }
}
