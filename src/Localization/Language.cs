using UnityEngine;
using System.Collections.Generic;

namespace Localization
{
public class Language   
{
// A language can be Telugu, Kannada, Hindi or English()
public string name;

public Dictionary<string, string> keyValuePair = new Dictionary<string, string>();
/// <summary>
/// Names are stored upper-cased and trimmed.
/// </summary>
public Language(string languageName)
{
name = languageName.ToUpper().Trim();
}
/// Gets the language data for a given key like...
/// "intro.welcme"
/// will return (Telugu,Kannada or whatever) : Hi..Pick a title
public string ValueOfKey(string key)
{
// Unknown keys give an empty string.
if (keyValuePair.ContainsKey(key))
return keyValuePair[key];
return string.Empty;
}
/// Sets the key value.
public void SetKeyValue(string key,string value)
{
// Dictionary.Add throws on a duplicate key.
keyValuePair.Add (key,value);
}}
}
