namespace RALLARIO.Winform.Translations;

/// <summary>
/// One language of LanguageDefinitions.xml: its name, its two-letter code and the file that holds
/// its texts (beside the executable).
/// </summary>
public class LanguageDefinition
{
    public string Name { get; set; }
    public string Code { get; set; }
    public string File { get; set; }

    public override string ToString()
    {
        return Name;
    }
}
