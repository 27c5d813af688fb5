// Stand-in for the Unity player, which cannot run here. Instead of loading a scene it reads commands,
// one a line, from standard input (README.md lists them), builds the objects they name with their
// scripts, runs frames on the engine stand-in and hands clicks, keys and trigger contacts to the
// scripts. What the game does shows as the engine stand-in's effect lines.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SecPlayerPrefs;
using UnityEngine;
using UnityEngine.UI;

Component current = null;
var starting = false;
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split('#')[0].Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    if (words.Length == 0)
        continue;
    // The set lines right after new are the new object's inspector values: its Start runs after them.
    if (starting && words[0] != "set")
    {
        starting = false;
        Engine.Frame();
    }
    try
    {
        Do(words[0], words.Length > 1 ? words[1] : null, words.Length > 2 ? words[2] : null);
    }
    catch (Exception e)
    {
        var fault = e is TargetInvocationException ? e.InnerException : e;
        if (fault.GetType() == typeof(Exception))
            Console.WriteLine(fault.Message);
        else
            Engine.Error(current, fault);
    }
}
if (starting)
    Engine.Frame();

void Do(string command, string first, string rest)
{
    switch (command)
    {
        case "new":
            current = Engine.Create(ComponentType(first), rest);
            starting = true;
            break;
        case "add":
            current.gameObject.AddComponent(ComponentType(first));
            starting = true;
            break;
        case "use":
            // The component that new or a field gave the object: the first after its Transform.
            var go = Named(first);
            current = go.components.Skip(1).FirstOrDefault() ?? go.transform;
            break;
        case "set":
            var field = Field(first);
            field.SetValue(current, Value(field.FieldType, rest));
            break;
        case "show":
            Console.WriteLine(first + " = " + Shown(Field(first).GetValue(current)));
            break;
        case "click":
            ((Button)Field(first).GetValue(current)).onClick.Invoke();
            break;
        case "call":
            var method = current?.GetType().GetMethods().FirstOrDefault(m => m.Name == first && m.GetParameters().Length == (rest == null ? 0 : 1))
                ?? throw new Exception("unknown method " + first);
            method.Invoke(current, method.GetParameters().Select(p => Value(p.ParameterType, rest)).ToArray());
            break;
        case "key":
            Engine.Press(Enum.TryParse<KeyCode>(first, out var key) ? key : throw new Exception("unknown key " + first));
            break;
        case "button":
            Engine.Press(first);
            break;
        case "enter":
            Engine.Enter(current.gameObject, first);
            break;
        case "wait":
            Engine.Run(float.Parse(first, CultureInfo.InvariantCulture));
            break;
        case "pref":
            if (int.TryParse(rest, out var number))
                PlayerPrefs.SetInt(first, number);
            else
                PlayerPrefs.SetString(first, rest ?? "");
            break;
        case "spref":
            if (int.TryParse(rest, out number))
                SecurePlayerPrefs.SetInt(first, number);
            else
                SecurePlayerPrefs.SetString(first, rest ?? "");
            break;
        case "get":
            Console.WriteLine(first + " = " + (PlayerPrefs.values.TryGetValue(first, out var saved) ? saved : ""));
            break;
        case "sget":
            Console.WriteLine(first + " = " + SecurePlayerPrefs.GetString(first));
            break;
        default:
            throw new Exception("unknown command " + command);
    }
}

Type ComponentType(string name)
{
    return new[] { typeof(GameController), typeof(GameObject) }
        .SelectMany(t => t.Assembly.GetTypes())
        .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t) && t != typeof(Transform))
        ?? throw new Exception("unknown type " + name);
}

FieldInfo Field(string name)
{
    return current?.GetType().GetField(name) ?? throw new Exception("unknown field " + name);
}

// The object of that name, the last made where several share it.
GameObject Named(string name)
{
    return Engine.objects.LastOrDefault(o => o.name == name) ?? throw new Exception("unknown object " + name);
}

// A field's value as the inspector shows it: a number or text, an object by its name, an array item by item.
string Shown(object value)
{
    if (value is Array array)
        return string.Join(", ", array.Cast<object>().Select(Shown));
    if (value is UnityEngine.Object o)
        return o ? o.name : "None";
    return Convert.ToString(value, CultureInfo.InvariantCulture);
}

// A number, true or false, text, or the name of an existing GameObject (its component of the field's type).
object Value(Type type, string text)
{
    if (type == typeof(Toggle))
    {
        var toggle = new GameObject("Toggle").AddComponent<Toggle>();
        toggle.isOn = bool.Parse(text);
        return toggle;
    }
    if (!typeof(UnityEngine.Object).IsAssignableFrom(type))
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    var go = Named(text);
    return type == typeof(GameObject) ? go : go.GetComponent(type) ?? throw new Exception(text + " has no " + type.Name);
}
