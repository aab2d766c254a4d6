/*
 * Turns the receiver of a __StateRegister call into a lookup string, then later resolves that
 * string to the metadata name of a source type. Of flattens the receiver into dotted segments that
 * carry their generic arity. It then climbs the syntax tree and appends each lookup context,
 * innermost first: enclosing types, every enclosing namespace, usings, and finally the global
 * namespace. Resolve tries those contexts in that order and returns the first source class or
 * struct it finds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace SuperMetroid.StateGraph.Generator;

/// <summary>
/// A T.__StateRegister call's receiver, kept as text with the places its name may be looked up
/// from: the enclosing types, the enclosing namespaces and the file's usings.
/// </summary>
internal static class Reference
{
    /// <summary>
    /// A name can't contain '|', so Resolve can split the string on it without breaking a segment.
    /// </summary>
    private const char Separator = '|';

    /// <summary>"?receiver|context|context…", where receiver segments carry their arity (Name`2).</summary>
    public static string? Of(MemberAccessExpressionSyntax access)
    {
        List<string> segments = new();
        // Receivers that aren't names or member accesses, such as a call or this, give null.
        if (!Segments(access.Expression, segments))
        {
            return null;
        }

        // The leading '?' marks the string as unresolved, so Resolve returns any string without it
        // unchanged.
        StringBuilder text = new("?");
        text.Append(string.Join(".", segments));
        for (SyntaxNode? node = access.Parent; node != null; node = node.Parent)
        {
            if (node is TypeDeclarationSyntax type)
            {
                // For class Outer<T> { class Inner } in namespace A, the context from Inner is
                // "+A.Outer`1+Inner", and Resolve appends "+Name" to it.
                text.Append(Separator).Append('+').Append(TypeName(type));
            }
            else if (node is BaseNamespaceDeclarationSyntax space)
            {
                // Lookup walks out through every enclosing namespace, A.B.C, then A.B, then A.
                string name = Namespace(space);
                // For "A.B.C" this appends ".A.B.C", then ".A.B", then ".A"; the loop stops once
                // outer becomes "".
                for (string outer = name; outer.Length > 0; outer = outer.LastIndexOf('.') is int dot and >= 0 ? outer.Substring(0, dot) : "")
                {
                    text.Append(Separator).Append('.').Append(outer);
                }

                foreach (UsingDirectiveSyntax directive in space.Usings)
                {
                    Using(text, directive);
                }
            }
            else if (node is CompilationUnitSyntax unit)
            {
                foreach (UsingDirectiveSyntax directive in unit.Usings)
                {
                    Using(text, directive);
                }
            }
        }

        // The bare '.' is the global namespace, tried after every other context.
        text.Append(Separator).Append('.');
        return text.ToString();
    }

    private static void Using(StringBuilder text, UsingDirectiveSyntax directive)
    {
        if (directive.Alias == null && directive.Name != null)
        {
            // Dropping global:: makes the context match a metadata namespace; static usings are
            // marked '=' and aliased usings add nothing.
            string name = directive.Name.ToString().Replace("global::", "");
            text.Append(Separator).Append(directive.StaticKeyword.IsKind(Microsoft.CodeAnalysis.CSharp.SyntaxKind.StaticKeyword) ? "=" : ".").Append(name);
        }
    }

    private static string Namespace(BaseNamespaceDeclarationSyntax space)
    {
        string name = space.Name.ToString();
        for (SyntaxNode? outer = space.Parent; outer != null; outer = outer.Parent)
        {
            if (outer is BaseNamespaceDeclarationSyntax o)
            {
                // Nested namespace blocks are prefixed outward, so namespace A { namespace B.C }
                // gives "A.B.C".
                name = o.Name + "." + name;
            }
        }

        return name;
    }

    /// <summary>The type's metadata name as far as the syntax shows it: namespaces, then nesting.</summary>
    private static string TypeName(TypeDeclarationSyntax type)
    {
        string name = Arity(type.Identifier.ValueText, type.TypeParameterList?.Parameters.Count ?? 0);
        SyntaxNode? outer = type.Parent;
        for (; outer is TypeDeclarationSyntax t; outer = t.Parent)
        {
            name = Arity(t.Identifier.ValueText, t.TypeParameterList?.Parameters.Count ?? 0) + "+" + name;
        }

        return outer is BaseNamespaceDeclarationSyntax space ? Namespace(space) + "." + name : name;
    }

    private static string Arity(string name, int count) => count == 0 ? name : name + "`" + count;

    private static bool Segments(ExpressionSyntax expression, List<string> segments)
    {
        switch (expression)
        {
            // The alias, such as global::, is dropped and only the name on its right becomes a
            // segment.
            case AliasQualifiedNameSyntax alias:
                return Segments(alias.Name, segments);
            case QualifiedNameSyntax qualified:
                return Segments(qualified.Left, segments) && Segments(qualified.Right, segments);
            case MemberAccessExpressionSyntax member:
                return Segments(member.Expression, segments) && Segments(member.Name, segments);
            case GenericNameSyntax generic:
                segments.Add(Arity(generic.Identifier.ValueText, generic.TypeArgumentList.Arguments.Count));
                return true;
            case IdentifierNameSyntax identifier:
                segments.Add(identifier.Identifier.ValueText);
                return true;
            default:
                return false;
        }
    }

    /// <summary>The metadata name of the source type a reference names in this compilation.</summary>
    public static string? Resolve(Compilation compilation, string reference)
    {
        // An empty string or one without '?' is taken as already resolved.
        if (reference.Length == 0 || reference[0] != '?')
        {
            return reference;
        }

        string[] parts = reference.Substring(1).Split(Separator);
        string[] segments = parts[0].Split('.');
        for (int i = 1; i < parts.Length; i++)
        {
            string context = parts[i].Substring(1);
            char kind = parts[i][0];
            // split is the count of trailing segments read as nested types. For segments
            // Outer.Inner in context ".A", split 2 tries "A.Outer+Inner", split 1 tries
            // "A.Outer.Inner", and split 0 is skipped.
            for (int split = segments.Length; split >= 0; split--)
            {
                string spaces = string.Join(".", segments.Take(segments.Length - split));
                string nested = string.Join("+", segments.Skip(segments.Length - split));
                if (nested.Length == 0)
                {
                    continue;
                }

                // Type and static-using contexts can only hold nested types, so only the split
                // where every segment is nested is tried there.
                string candidate = kind switch
                {
                    '+' => spaces.Length == 0 ? context + "+" + nested : "",
                    '=' => spaces.Length == 0 ? context + "+" + nested : "",
                    _ => Join(Join(context, spaces, '.'), nested, '.'),
                };
                if (candidate.Length == 0)
                {
                    continue;
                }

                // The first source type found decides the result: an enum or interface there gives
                // null without trying the later contexts.
                if (compilation.Assembly.GetTypeByMetadataName(candidate) is { } type && type.Locations.Any(l => l.IsInSource))
                {
                    return type.TypeKind is TypeKind.Class or TypeKind.Struct ? candidate : null;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// When either side is empty no separator is added, so the global context "" yields the bare
    /// candidate.
    /// </summary>
    private static string Join(string left, string right, char separator) =>
        left.Length == 0 ? right : right.Length == 0 ? left : left + separator + right;
}
