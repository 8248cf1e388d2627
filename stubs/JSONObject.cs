// A small working replacement for the JSONObject library that the menu screens use: only the
// members they call. It keeps the fields set on it.
using System.Collections.Generic;

public class JSONObject
{
	Dictionary<string, string> fields = new Dictionary<string, string>();

	public void SetField(string name, string value)
	{
		fields[name] = value;
	}
}
