/*
 * Exposes Humanizer vocabularies: English is the library default, while Brazilian is built once,
 * at static initialization, from Portuguese suffix rules, whole-word irregulars and uncountable
 * words.
 */
using System.Runtime.CompilerServices;
using Humanizer.Inflections;

namespace Solribex.DomainTool.Humanize;

public static class VocabularyProvider
{
    public static Vocabulary English => Vocabularies.Default;

    public static Vocabulary Brazilian { get; } = CreatePtBr();
    
    /// <summary>
    /// This calls Vocabulary's parameterless constructor through UnsafeAccessor, whatever its
    /// accessibility, so the Portuguese rules start from an empty vocabulary instead of Humanizer's
    /// English one.
    /// </summary>
    [UnsafeAccessor(UnsafeAccessorKind.Constructor)]
    private static extern Vocabulary NewVocabulary();
    
    private static Vocabulary CreatePtBr()
    {
        var vocabulary = NewVocabulary();

        // Adiciona uma regra geral para pluralização simples
        vocabulary.AddPlural("$", "s");
        // Each pattern is a regex replaced at the word's end. Humanizer tries the most recently
        // added rule first, so suffix rules added further down override these.
        vocabulary.AddPlural("a$", "as");
        vocabulary.AddPlural("e$", "es");
        vocabulary.AddPlural("i$", "is");
        vocabulary.AddPlural("o$", "os");
        vocabulary.AddPlural("u$", "us");
        vocabulary.AddPlural("ã$", "ãs");
        vocabulary.AddPlural("ãe$", "ães");
        vocabulary.AddPlural("r$", "res");
        vocabulary.AddPlural("z$", "zes");
        vocabulary.AddPlural("n$", "nes");
        vocabulary.AddPlural("ás$", "áses");

        // Adiciona uma regra para pluralização de exceções (palavras que não seguem a regra)
        vocabulary.AddPlural("is$", "is");
        // These override the rules above. For example, "vírus" would otherwise become "víruss"
        // through "$" to "s", but "us$" keeps it unchanged.
        vocabulary.AddPlural("us$", "us");
        vocabulary.AddPlural("os$", "os");
        vocabulary.AddPlural("al$", "ais");
        vocabulary.AddPlural("el$", "éis");
        vocabulary.AddPlural("ol$", "óis");
        vocabulary.AddPlural("ul$", "uis");
        vocabulary.AddPlural("il$", "is");
        // For example, "homem" becomes "homens", and "papel" becomes "papéis" through "el$" a few
        // lines up.
        vocabulary.AddPlural("m$", "ns");
        vocabulary.AddPlural("ês$", "eses");
        // "limão" becomes "limões"; this rule wins over "o$" because it was added later.
        vocabulary.AddPlural("ão$", "ões");

        // Adiciona exceções com substantivos que são irregulares ou não se pluralizam normalmente
        vocabulary.AddIrregular("alemão", "alemães", false);
        // With false, each pair matches only the whole word. So "mão" becomes "mãos" while "limão"
        // still goes through "ão$", and these pairs take precedence over every suffix rule.
        vocabulary.AddIrregular("biquíni", "biquínis", false);
        vocabulary.AddIrregular("cal", "cais", false);
        vocabulary.AddIrregular("cônsul", "cônsules", false);
        vocabulary.AddIrregular("fel", "féis", false);
        vocabulary.AddIrregular("gás", "gases", false);
        vocabulary.AddIrregular("herói", "heróis", false);
        vocabulary.AddIrregular("irmão", "irmãos", false);
        vocabulary.AddIrregular("lei", "leis", false);
        vocabulary.AddIrregular("mal", "males", false);
        vocabulary.AddIrregular("mãe", "mães", false);
        vocabulary.AddIrregular("mão", "mãos", false);
        vocabulary.AddIrregular("mel", "méis", false);
        vocabulary.AddIrregular("pai", "pais", false);
        vocabulary.AddIrregular("país", "países", false);
        vocabulary.AddIrregular("pão", "pães", false);

        // Adiciona substantivos incontáveis
        vocabulary.AddUncountable("aliás");
        // Humanizer returns uncountable words unchanged before any rule is tried, so "lápis" never
        // gains an extra "s".
        vocabulary.AddUncountable("ambas");
        vocabulary.AddUncountable("ambos");
        vocabulary.AddUncountable("após");
        vocabulary.AddUncountable("atrás");
        vocabulary.AddUncountable("através");
        vocabulary.AddUncountable("cais");
        vocabulary.AddUncountable("convés");
        vocabulary.AddUncountable("crucis");
        vocabulary.AddUncountable("depois");
        vocabulary.AddUncountable("dois");
        vocabulary.AddUncountable("és");
        vocabulary.AddUncountable("férias");
        vocabulary.AddUncountable("fezes");
        vocabulary.AddUncountable("lápis");
        vocabulary.AddUncountable("mais");
        vocabulary.AddUncountable("mas");
        vocabulary.AddUncountable("menos");
        vocabulary.AddUncountable("não");
        vocabulary.AddUncountable("pêsames");
        vocabulary.AddUncountable("pires");
        vocabulary.AddUncountable("pois");

        return vocabulary;
    }
}
