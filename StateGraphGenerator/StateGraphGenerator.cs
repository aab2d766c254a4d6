using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace SuperMetroid.StateGraph.Generator;

/// <summary>
/// Gives every state-graph type of a part the members its registration and restore go through:
/// __StateRegister, Describe, the __StateWrite… and __StateVisit… methods, the StateGraphField
/// descriptors and the restoring constructor T(IStateGraphReader, StateGraphRestore). A type is a
/// state-graph type when a registration names it (T.__StateRegister), when it lists
/// IStateGraphNode, when it carries [StateGraph] or [StateGraphCatalog], or when it declares a
/// partial restoring constructor. Only the members a type doesn't already hold are written.
/// </summary>
[Generator(LanguageNames.CSharp)]
public sealed class StateGraphGenerator : IIncrementalGenerator
{
    public void Initialize(IncrementalGeneratorInitializationContext context)
    {
        // Resolved by name rather than bound: binding every registration method body would cost
        // more than the whole rest of the generator.
        IncrementalValuesProvider<string?> registered = context.SyntaxProvider.CreateSyntaxProvider(
            static (node, _) => node is MemberAccessExpressionSyntax { Name.Identifier.ValueText: "__StateRegister", Parent: InvocationExpressionSyntax },
            static (syntax, _) => Reference.Of((MemberAccessExpressionSyntax)syntax.Node));
        IncrementalValuesProvider<string?> declared = context.SyntaxProvider.CreateSyntaxProvider(
            static (node, _) => node is TypeDeclarationSyntax type && Declares(type),
            static (syntax, token) => TargetName(syntax.SemanticModel.GetDeclaredSymbol(syntax.Node, token)));
        IncrementalValueProvider<Names> names = registered.Collect().Combine(declared.Collect())
            .Select(static (both, _) => new Names(both.Left.Concat(both.Right)));
        IncrementalValuesProvider<GeneratedType> types = context.CompilationProvider.Combine(names)
            .SelectMany(static (input, token) => Build(input.Left, input.Right, token));
        context.RegisterSourceOutput(types, static (output, type) => output.AddSource(type.HintName, type.Source));
    }

    private static bool Declares(TypeDeclarationSyntax type)
    {
        if (type is InterfaceDeclarationSyntax)
        {
            return false;
        }

        if (type.BaseList is { } bases && bases.Types.Any(b => Last(b.Type.ToString()) == "IStateGraphNode"))
        {
            return true;
        }

        foreach (AttributeListSyntax list in type.AttributeLists)
        {
            foreach (AttributeSyntax attribute in list.Attributes)
            {
                string name = Last(attribute.Name is GenericNameSyntax generic ? generic.Identifier.ValueText : attribute.Name.ToString());
                if (name is "StateGraph" or "StateGraphAttribute" or "StateGraphCatalog" or "StateGraphCatalogAttribute")
                {
                    return true;
                }
            }
        }

        return type.Members.OfType<ConstructorDeclarationSyntax>().Any(c =>
            c.Body == null && c.ExpressionBody == null && c.ParameterList.Parameters.Count == 2
            && Last(c.ParameterList.Parameters[0].Type?.ToString() ?? "") == "IStateGraphReader");
    }

    private static string Last(string name)
    {
        int dot = name.LastIndexOf('.');
        string last = dot < 0 ? name : name.Substring(dot + 1);
        int colon = last.LastIndexOf(':');
        return colon < 0 ? last : last.Substring(colon + 1);
    }

    private static string? TargetName(ISymbol? symbol)
    {
        if (symbol is not INamedTypeSymbol type)
        {
            return null;
        }

        type = type.OriginalDefinition;
        if (type.TypeKind is not (TypeKind.Class or TypeKind.Struct) || !type.Locations.Any(l => l.IsInSource))
        {
            return null;
        }

        return Emitter.MetadataName(type);
    }

    private static IEnumerable<GeneratedType> Build(Compilation compilation, Names names, System.Threading.CancellationToken token)
    {
        Emitter emitter = new(compilation, names.Set);
        if (!emitter.Ready)
        {
            yield break;
        }

        HashSet<string> resolved = new(StringComparer.Ordinal);
        foreach (string name in names.Sorted)
        {
            string? found = Reference.Resolve(compilation, name);
            if (found != null)
            {
                resolved.Add(found);
            }
        }

        // A nested type that derives from a state-graph type is one too: the serializer finds it
        // through its outermost type, whose registration registers it. So is a type of this part
        // that a state-graph type's field holds: the holder's registration registers it.
        // The written-out state-graph types hold types too.
        // A generic class that derives from a state-graph type is one too: no list can name it, and
        // the serializer reaches its closed form through the base a field holds it as.
        List<INamedTypeSymbol> written = new();
        List<INamedTypeSymbol> generic = new();
        Stack<INamespaceOrTypeSymbol> scopes = new();
        scopes.Push(compilation.Assembly.GlobalNamespace);
        while (scopes.Count > 0)
        {
            foreach (INamespaceOrTypeSymbol member in scopes.Pop().GetMembers().OfType<INamespaceOrTypeSymbol>())
            {
                scopes.Push(member);
                if (member is INamedTypeSymbol named && named.GetMembers("__StateRegister").Any(m => m.IsStatic && !m.IsImplicitlyDeclared))
                {
                    written.Add(named);
                }
                else if (member is INamedTypeSymbol { TypeKind: TypeKind.Class, IsAbstract: false } candidate && Emitter.InGenericScope(candidate))
                {
                    generic.Add(candidate);
                }
            }
        }

        HashSet<INamedTypeSymbol> writtenSet = new(written, SymbolEqualityComparer.Default);
        bool grown = true;
        while (grown)
        {
            grown = false;
            foreach (INamedTypeSymbol derived in generic)
            {
                for (INamedTypeSymbol? ancestor = derived.BaseType; ancestor != null; ancestor = ancestor.BaseType)
                {
                    if (resolved.Contains(Emitter.MetadataName(ancestor.OriginalDefinition)) || writtenSet.Contains(ancestor.OriginalDefinition))
                    {
                        Add(Emitter.MetadataName(derived));
                        break;
                    }
                }
            }

            IEnumerable<INamedTypeSymbol?> walked = resolved.ToList().Select(compilation.Assembly.GetTypeByMetadataName).Concat(written);
            foreach (INamedTypeSymbol? outer in walked.Distinct(SymbolEqualityComparer.Default).Cast<INamedTypeSymbol?>())
            {
                if (outer == null)
                {
                    continue;
                }

                // A static member's type is registered with its holder too, as a static class's
                // registration registers the types its fields hold.
                foreach (ISymbol member in outer.GetMembers())
                {
                    if (member is IFieldSymbol { IsConst: false } field && (!field.IsStatic || field.AssociatedSymbol == null && !field.IsImplicitlyDeclared && !field.Name.StartsWith("__", StringComparison.Ordinal)))
                    {
                        Held(field.Type);
                    }
                    else if (member is IPropertySymbol { IsStatic: true, IsIndexer: false } property && property.DeclaringSyntaxReferences.Length > 0 && !property.Name.StartsWith("__", StringComparison.Ordinal))
                    {
                        Held(property.Type);
                    }
                }

                foreach (INamedTypeSymbol nested in outer.GetTypeMembers())
                {
                    for (INamedTypeSymbol? ancestor = nested.BaseType; ancestor != null; ancestor = ancestor.BaseType)
                    {
                        if (resolved.Contains(Emitter.MetadataName(ancestor.OriginalDefinition)))
                        {
                            Add(Emitter.MetadataName(nested));
                            break;
                        }
                    }
                }
            }
        }

        void Add(string name)
        {
            grown |= resolved.Add(name);
        }

        void Held(ITypeSymbol held)
        {
            if (held is IArrayTypeSymbol array)
            {
                Held(array.ElementType);
            }
            else if (held is INamedTypeSymbol { TypeKind: TypeKind.Class or TypeKind.Struct or TypeKind.Interface } named)
            {
                foreach (ITypeSymbol argument in named.TypeArguments)
                {
                    Held(argument);
                }

                if (named.TypeKind != TypeKind.Interface && SymbolEqualityComparer.Default.Equals(named.ContainingAssembly, compilation.Assembly) && !named.IsRefLikeType)
                {
                    Add(Emitter.MetadataName(named.OriginalDefinition));
                }
            }
        }

        emitter = new(compilation, resolved);
        foreach (string name in resolved.OrderBy(n => n, StringComparer.Ordinal))
        {
            token.ThrowIfCancellationRequested();
            INamedTypeSymbol? type = compilation.Assembly.GetTypeByMetadataName(name);
            if (type == null)
            {
                continue;
            }

            string? source = emitter.Emit(type);
            if (source != null)
            {
                // Errors in the members written here are reported against the type's own file, so
                // a type whose members can't compile yet keeps that file out of the build.
                string? file = type.Locations.FirstOrDefault(l => l.IsInSource)?.SourceTree?.FilePath;
                if (!string.IsNullOrEmpty(file))
                {
                    source = "#line 1 \"" + file!.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"\n" + source;
                }

                yield return new GeneratedType(Emitter.Mangle(name) + ".StateGraph.g.cs", source);
            }
        }

    }

    private sealed class Names : IEquatable<Names>
    {
        public Names(IEnumerable<string?> names)
        {
            Sorted = names.Where(n => n != null).Select(n => n!).Distinct(StringComparer.Ordinal).OrderBy(n => n, StringComparer.Ordinal).ToImmutableArray();
            Set = new HashSet<string>(Sorted, StringComparer.Ordinal);
        }

        public ImmutableArray<string> Sorted { get; }

        public HashSet<string> Set { get; }

        public bool Equals(Names? other) => other != null && Sorted.SequenceEqual(other.Sorted, StringComparer.Ordinal);

        public override bool Equals(object? obj) => Equals(obj as Names);

        public override int GetHashCode() => Sorted.Length;
    }
}

internal sealed class GeneratedType : IEquatable<GeneratedType>
{
    public GeneratedType(string hintName, string source)
    {
        HintName = hintName;
        Source = source;
    }

    public string HintName { get; }

    public string Source { get; }

    public bool Equals(GeneratedType? other) => other != null && HintName == other.HintName && Source == other.Source;

    public override bool Equals(object? obj) => Equals(obj as GeneratedType);

    public override int GetHashCode() => HintName.GetHashCode();
}
