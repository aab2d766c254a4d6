using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace SuperMetroid.StateGraph.Generator;

/// <summary>
/// Writes the missing state-graph members of one type, in the shape of the written-out ones:
/// <list type="bullet">
/// <item>Fields: the type's own instance fields and auto-properties, in declaration order, or in
/// the order their [StateGraph(n)] gives; [StateGraphIgnore] members, constants, statics and
/// ref-like values are left out. A partial restoring constructor marked
/// [StateGraphConstructor([...])] names its fields itself.</item>
/// <item>Restore order: a record or class with a primary constructor writes its constructor
/// arguments first, under "(name)", and restores by calling that constructor; otherwise a type whose
/// base is a state-graph node writes and restores the base's fields first, then its own.</item>
/// <item>Scalars go through WriteScalar, enums through WriteEnum, other structs through
/// WriteValue, everything else through Write; only the last are visited as children.</item>
/// <item>Registration registers the node (or only the name of an abstract or static type), then
/// every type its fields hold, instance fields before static ones, then its base and nested
/// state-graph types. A static class only registers its name and the types its fields
/// hold; so does a JSON serializer context or converter, whose constructors are not its own.</item>
/// </list>
/// </summary>
internal sealed class Emitter
{
    private const string Core = "global::SuperMetroid.Core.";
    private static readonly SymbolDisplayFormat Format = SymbolDisplayFormat.FullyQualifiedFormat
        .WithMiscellaneousOptions(SymbolDisplayMiscellaneousOptions.UseSpecialTypes | SymbolDisplayMiscellaneousOptions.EscapeKeywordIdentifiers);

    private readonly Compilation compilation;
    private readonly HashSet<string> targets;
    private readonly INamedTypeSymbol? node;
    private readonly INamedTypeSymbol? reader;
    private readonly INamedTypeSymbol? restore;
    private readonly INamedTypeSymbol? ignore;
    private readonly INamedTypeSymbol? graph;
    private readonly INamedTypeSymbol? constructor;
    private readonly INamedTypeSymbol? eventLog;

    public Emitter(Compilation compilation, HashSet<string> targets)
    {
        this.compilation = compilation;
        this.targets = targets;
        node = compilation.GetTypeByMetadataName("SuperMetroid.Core.IStateGraphNode");
        reader = compilation.GetTypeByMetadataName("SuperMetroid.Core.IStateGraphReader");
        restore = compilation.GetTypeByMetadataName("SuperMetroid.Core.StateGraphRestore");
        ignore = compilation.GetTypeByMetadataName("SuperMetroid.Core.StateGraphIgnoreAttribute");
        graph = compilation.GetTypeByMetadataName("SuperMetroid.Core.StateGraphAttribute");
        constructor = compilation.GetTypeByMetadataName("SuperMetroid.Core.StateGraphConstructorAttribute");
        eventLog = compilation.GetTypeByMetadataName("SuperMetroid.Core.EventLogAttribute");
    }

    public bool Ready => node != null && reader != null && restore != null;

    public static string MetadataName(INamedTypeSymbol type)
    {
        string name = type.MetadataName;
        for (INamedTypeSymbol? outer = type.ContainingType; outer != null; outer = outer.ContainingType)
        {
            name = outer.MetadataName + "+" + name;
        }

        string space = type.ContainingNamespace is { IsGlobalNamespace: false } ns ? ns.ToDisplayString() : "";
        return space.Length == 0 ? name : space + "." + name;
    }

    /// <summary>Whether the type or one that holds it takes type parameters.</summary>
    public static bool InGenericScope(INamedTypeSymbol type)
    {
        for (INamedTypeSymbol? t = type; t != null; t = t.ContainingType)
        {
            if (t.TypeParameters.Length > 0)
            {
                return true;
            }
        }

        return false;
    }

    public static string Mangle(string name) => name.Replace('.', '_').Replace('+', '_').Replace('`', '_');

    private static string Literal(string text) => SymbolDisplay.FormatLiteral(text, true);

    private static string Ref(ITypeSymbol type) => type.WithNullableAnnotation(NullableAnnotation.None).ToDisplayString(Format);

    /// <summary>A type that holds, or is given here, a static __StateRegister.</summary>
    private bool IsNode(ITypeSymbol type)
    {
        if (type is not INamedTypeSymbol named || named.TypeKind is not (TypeKind.Class or TypeKind.Struct))
        {
            return false;
        }

        INamedTypeSymbol definition = named.OriginalDefinition;
        if (nodes.TryGetValue(definition, out bool known))
        {
            return known;
        }

        bool isNode = definition.GetMembers("__StateRegister").Any(m => m.IsStatic)
            || SymbolEqualityComparer.Default.Equals(definition.ContainingAssembly, compilation.Assembly)
               && !definition.IsRefLikeType && targets.Contains(MetadataName(definition)) && Partial(definition);
        nodes[definition] = isNode;
        return isNode;
    }

    private readonly Dictionary<INamedTypeSymbol, bool> nodes = new(SymbolEqualityComparer.Default);

    /// <summary>
    /// The delegate types a method group is made into anywhere in the part; where none is found,
    /// the Action or Func of its signature.
    /// </summary>
    private List<INamedTypeSymbol> DelegatesOf(IMethodSymbol method)
    {
        List<INamedTypeSymbol> found = new();
        foreach (SyntaxTree tree in compilation.SyntaxTrees)
        {
            if (!tree.GetText().ToString().Contains(method.Name))
            {
                continue;
            }

            SemanticModel? model = null;
            foreach (IdentifierNameSyntax identifier in tree.GetRoot().DescendantNodes().OfType<IdentifierNameSyntax>())
            {
                if (identifier.Identifier.ValueText != method.Name || identifier.Parent is InvocationExpressionSyntax
                    || identifier.Parent is MemberAccessExpressionSyntax { Parent: InvocationExpressionSyntax } access && access.Name == identifier)
                {
                    continue;
                }

                model ??= compilation.GetSemanticModel(tree);
                ExpressionSyntax group = identifier.Parent is MemberAccessExpressionSyntax member && member.Name == identifier ? member : identifier;
                SymbolInfo info = model.GetSymbolInfo(group);
                ISymbol? target = info.Symbol ?? info.CandidateSymbols.FirstOrDefault();
                if (!SymbolEqualityComparer.Default.Equals(target?.OriginalDefinition, method.OriginalDefinition))
                {
                    continue;
                }

                ITypeSymbol? made = model.GetTypeInfo(group).ConvertedType;
                if (made is not INamedTypeSymbol { TypeKind: TypeKind.Delegate } && group.Parent is ArgumentSyntax { Parent.Parent: ObjectCreationExpressionSyntax creation })
                {
                    made = model.GetTypeInfo(creation).Type;
                }

                if (made is INamedTypeSymbol { TypeKind: TypeKind.Delegate } named && !found.Contains(named, SymbolEqualityComparer.Default))
                {
                    found.Add(named);
                }
            }
        }

        if (found.Count == 0 && method.Parameters.All(p => p.RefKind == RefKind.None) && method.Parameters.Length < 16)
        {
            INamedTypeSymbol? plain = method.ReturnsVoid
                ? method.Parameters.Length == 0 ? compilation.GetTypeByMetadataName("System.Action") : compilation.GetTypeByMetadataName("System.Action`" + method.Parameters.Length)?.Construct(method.Parameters.Select(p => p.Type).ToArray())
                : compilation.GetTypeByMetadataName("System.Func`" + (method.Parameters.Length + 1))?.Construct(method.Parameters.Select(p => p.Type).Append(method.ReturnType).ToArray());
            if (plain != null)
            {
                found.Add(plain);
            }
        }

        return found;
    }

    public string? Emit(INamedTypeSymbol type)
    {
        if (type.TypeKind is not (TypeKind.Class or TypeKind.Struct))
        {
            return null;
        }

        TypeDeclarationSyntax? first = type.DeclaringSyntaxReferences.Select(r => r.GetSyntax()).OfType<TypeDeclarationSyntax>().FirstOrDefault();
        if (first == null || !Partial(type))
        {
            return null;
        }

        Shape shape = new(this, type);
        string body = shape.Members();
        if (body.Length == 0)
        {
            return null;
        }

        StringBuilder text = new();
        text.Append("// <auto-generated/>\n#nullable disable\n#pragma warning disable\n");
        string space = type.ContainingNamespace is { IsGlobalNamespace: false } ns ? ns.ToDisplayString() : "";
        if (space.Length != 0)
        {
            text.Append("namespace ").Append(space).Append("\n{\n");
        }

        List<INamedTypeSymbol> chain = new();
        for (INamedTypeSymbol? t = type; t != null; t = t.ContainingType)
        {
            chain.Insert(0, t);
        }

        foreach (INamedTypeSymbol t in chain)
        {
            text.Append(Header(t));
            if (SymbolEqualityComparer.Default.Equals(t, type) && DescribesItsClosedForm(t))
            {
                text.Append(" : ").Append(Core).Append("IStateGraphNode");
            }

            text.Append("\n{\n");
        }

        text.Append(body);
        foreach (INamedTypeSymbol _ in chain)
        {
            text.Append("}\n");
        }

        if (space.Length != 0)
        {
            text.Append("}\n");
        }

        return text.ToString();
    }

    /// <summary>
    /// A concrete class in a generic scope that doesn't list IStateGraphNode itself is held as its
    /// base or an interface, and no list can name its closed form: it lists the interface, as the
    /// written-out SoundRequestHandshakes`2 cases do, and its own Describe registers it.
    /// </summary>
    private bool DescribesItsClosedForm(INamedTypeSymbol type) =>
        type.TypeKind == TypeKind.Class && !type.IsAbstract && !type.IsStatic && InGenericScope(type)
        && !type.Interfaces.Any(i => SymbolEqualityComparer.Default.Equals(i, node)) && targets.Contains(MetadataName(type));

    private static bool Partial(INamedTypeSymbol type)
    {
        if (type.DeclaringSyntaxReferences.Length == 0)
        {
            return false;
        }

        for (INamedTypeSymbol? t = type; t != null; t = t.ContainingType)
        {
            if (!t.DeclaringSyntaxReferences.Select(r => r.GetSyntax()).OfType<TypeDeclarationSyntax>()
                    .Any(d => d.Modifiers.Any(SyntaxKind.PartialKeyword)))
            {
                return false;
            }
        }

        return true;
    }

    private static string Header(INamedTypeSymbol type)
    {
        TypeDeclarationSyntax declaration = type.DeclaringSyntaxReferences.Select(r => r.GetSyntax()).OfType<TypeDeclarationSyntax>().First();
        StringBuilder text = new();
        foreach (SyntaxToken modifier in declaration.Modifiers)
        {
            if (modifier.IsKind(SyntaxKind.ReadOnlyKeyword) || modifier.IsKind(SyntaxKind.RefKeyword) || modifier.IsKind(SyntaxKind.UnsafeKeyword))
            {
                text.Append(modifier.Text).Append(' ');
            }
        }

        text.Append("partial ");
        text.Append(declaration switch
        {
            RecordDeclarationSyntax record => record.ClassOrStructKeyword.IsKind(SyntaxKind.StructKeyword) ? "record struct" : "record",
            StructDeclarationSyntax => "struct",
            InterfaceDeclarationSyntax => "interface",
            _ => "class",
        });
        text.Append(' ').Append(type.Name);
        if (type.TypeParameters.Length > 0)
        {
            text.Append('<').Append(string.Join(", ", type.TypeParameters.Select(p => p.Name))).Append('>');
        }

        return text.ToString();
    }

    /// <summary>One written value: a field, an auto-property or a constructor argument.</summary>
    private sealed class Value
    {
        public Value(string name, ITypeSymbol type, string access, string? descriptor = null)
        {
            Name = name;
            Type = type;
            Access = access;
            Descriptor = descriptor;
        }

        /// <summary>The descriptor a written-out writer names the value by, else none.</summary>
        public string? Descriptor { get; }

        public string Name { get; }

        public ITypeSymbol Type { get; }

        /// <summary>The expression that reads the value on an instance, or null where none can.</summary>
        public string Access { get; }
    }

    private enum Kind
    {
        Object,
        Scalar,
        Enum,
        Struct,
    }

    private static Kind KindOf(ITypeSymbol type)
    {
        if (type.TypeKind == TypeKind.Enum)
        {
            return Kind.Enum;
        }

        switch (type.SpecialType)
        {
            case SpecialType.System_Boolean:
            case SpecialType.System_Char:
            case SpecialType.System_SByte:
            case SpecialType.System_Byte:
            case SpecialType.System_Int16:
            case SpecialType.System_UInt16:
            case SpecialType.System_Int32:
            case SpecialType.System_UInt32:
            case SpecialType.System_Int64:
            case SpecialType.System_UInt64:
            case SpecialType.System_Single:
            case SpecialType.System_Double:
            case SpecialType.System_Decimal:
            case SpecialType.System_IntPtr:
            case SpecialType.System_UIntPtr:
                return Kind.Scalar;
        }

        if (type.IsValueType && type.TypeKind != TypeKind.TypeParameter && type.OriginalDefinition.SpecialType != SpecialType.System_Nullable_T)
        {
            return Kind.Struct;
        }

        return Kind.Object;
    }

    private static string WriteCall(Value value) => KindOf(value.Type) switch
    {
        Kind.Scalar => "__writer.WriteScalar<" + Ref(value.Type) + ">(" + value.Access + ");",
        Kind.Enum => "__writer.WriteEnum<" + Ref(value.Type) + ">(" + value.Access + ");",
        Kind.Struct => "__writer.WriteValue<" + Ref(value.Type) + ">(" + value.Access + ");",
        _ => "__writer.Write((object)" + value.Access + ");",
    };

    private static string ReadCall(ITypeSymbol type) => KindOf(type) switch
    {
        Kind.Scalar => "__reader.ReadScalar<" + Ref(type) + ">()",
        Kind.Enum => "__reader.ReadEnum<" + Ref(type) + ">()",
        _ => "__reader.Read<" + Ref(type) + ">()",
    };

    /// <summary>Everything the emitter works out about one type before writing its members.</summary>
    private sealed class Shape
    {
        private readonly Emitter emitter;
        private readonly INamedTypeSymbol type;
        private readonly string mangled;
        private readonly string metadata;
        private readonly string self;
        private readonly HashSet<string> held;
        private readonly List<Value> fields = new();
        private readonly List<Value> arguments = new();
        private readonly bool primary;
        private readonly IMethodSymbol? partialConstructor;
        private readonly INamedTypeSymbol? baseNode;
        private readonly string? baseMangled;
        private readonly string access;
        private readonly bool nameOnly;

        public Shape(Emitter emitter, INamedTypeSymbol type)
        {
            this.emitter = emitter;
            this.type = type;
            metadata = MetadataName(type);
            mangled = Mangle(metadata);
            self = Ref(type);
            held = new HashSet<string>(type.GetMembers().Where(m => !m.IsImplicitlyDeclared || m is IMethodSymbol { MethodKind: MethodKind.Constructor }).Select(m => m.Name), StringComparer.Ordinal);
            access = type.TypeKind == TypeKind.Struct || type.IsSealed || type.IsStatic ? "private" : "protected";
            partialConstructor = type.InstanceConstructors.FirstOrDefault(c => c.IsPartialDefinition && c.PartialImplementationPart == null && IsRestoring(c));
            nameOnly = IsJson(type);
            if (type.IsStatic || type.IsRefLikeType || nameOnly)
            {
                return;
            }

            Fields();
            WrittenFields();
            Arguments(out primary);
            if (!primary)
            {
                primary = WrittenArguments();
            }
            INamedTypeSymbol? b = type.BaseType;
            if (!primary && b != null && b.SpecialType == SpecialType.None && type.TypeKind == TypeKind.Class && emitter.IsNode(b) && BaseChains(b))
            {
                baseNode = b;
                baseMangled = Mangle(MetadataName(b.OriginalDefinition));
            }
        }

        /// <summary>
        /// A JSON serializer context or converter is settings the program builds, not state: only its
        /// name is registered, as the written-out SaveKeyJsonConverter does, and a context's
        /// constructors are the JSON source generator's.
        /// </summary>
        private static bool IsJson(INamedTypeSymbol type)
        {
            for (INamedTypeSymbol? b = type.BaseType; b != null; b = b.BaseType)
            {
                string name = b.OriginalDefinition.ToDisplayString();
                if (name is "System.Text.Json.Serialization.JsonSerializerContext" or "System.Text.Json.Serialization.JsonConverter")
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsRestoring(IMethodSymbol method) =>
            method.Parameters.Length == 2
            && SymbolEqualityComparer.Default.Equals(method.Parameters[0].Type, emitter.reader)
            && SymbolEqualityComparer.Default.Equals(method.Parameters[1].Type, emitter.restore);

        /// <summary>
        /// A base chains when it holds, or is given here, a restoring constructor and a restore-order
        /// writer the derived type can reach.
        /// </summary>
        private bool BaseChains(INamedTypeSymbol b)
        {
            INamedTypeSymbol definition = b.OriginalDefinition;
            string name = "__StateWriteRestoreOrder_" + Mangle(MetadataName(definition));
            bool inHere = SymbolEqualityComparer.Default.Equals(definition.ContainingAssembly, emitter.compilation.Assembly);
            ISymbol? writer = definition.GetMembers(name).FirstOrDefault();
            IMethodSymbol? ctor = definition.InstanceConstructors.FirstOrDefault(IsRestoring);
            bool writerOk = writer != null ? writer.DeclaredAccessibility != Accessibility.Private : inHere && !definition.IsSealed && !definition.IsStatic;
            bool ctorOk = ctor != null ? ctor.DeclaredAccessibility != Accessibility.Private && (!ctor.IsPartialDefinition || inHere) : inHere && !definition.IsSealed;
            bool visitOk = definition.GetMembers("__StateVisit_" + Mangle(MetadataName(definition))).FirstOrDefault() is not { DeclaredAccessibility: Accessibility.Private };
            return writerOk && ctorOk && visitOk && definition.TypeKind == TypeKind.Class && Partial(definition) | writer != null;
        }

        private static int Position(ISymbol member, int fallback)
        {
            SyntaxReference? reference = member.DeclaringSyntaxReferences.FirstOrDefault();
            return reference == null ? fallback : reference.Span.Start;
        }

        private void Fields()
        {
            if (partialConstructor != null)
            {
                AttributeData? listed = partialConstructor.GetAttributes().FirstOrDefault(a =>
                    SymbolEqualityComparer.Default.Equals(a.AttributeClass, emitter.constructor) && a.ConstructorArguments.Length == 1
                    && a.ConstructorArguments[0].Kind == TypedConstantKind.Array);
                if (listed != null)
                {
                    foreach (TypedConstant name in listed.ConstructorArguments[0].Values)
                    {
                        ISymbol? member = type.GetMembers(name.Value as string ?? "").FirstOrDefault();
                        if (member is IFieldSymbol f)
                        {
                            fields.Add(new Value(f.Name, f.Type, "this." + Escape(f.Name)));
                        }
                        else if (member is IPropertySymbol p)
                        {
                            fields.Add(new Value(p.Name, p.Type, "this." + Escape(p.Name)));
                        }
                    }

                    return;
                }
            }

            var found = new List<(Value value, int order, string file, int position)>();
            foreach (ISymbol member in type.GetMembers())
            {
                if (member.IsStatic || member.Name.StartsWith("__", StringComparison.Ordinal) || member.DeclaringSyntaxReferences.Length == 0 || Ignored(member))
                {
                    continue;
                }

                ITypeSymbol? valueType = null;
                if (member is IFieldSymbol field && !field.IsConst && !field.IsFixedSizeBuffer && field.AssociatedSymbol == null && !field.IsImplicitlyDeclared)
                {
                    valueType = field.Type;
                }
                else if (member is IPropertySymbol property && !property.IsIndexer && !property.IsAbstract && !property.IsOverride && IsAuto(property))
                {
                    valueType = property.Type;
                }

                if (valueType == null || valueType.IsRefLikeType || valueType.TypeKind == TypeKind.Pointer || valueType.TypeKind == TypeKind.FunctionPointer
                    || IsCache(member))
                {
                    continue;
                }

                SyntaxReference reference = member.DeclaringSyntaxReferences[0];
                found.Add((new Value(member.Name, valueType, "this." + Escape(member.Name)), Order(member), reference.SyntaxTree.FilePath, reference.Span.Start));
            }

            List<string> files = type.DeclaringSyntaxReferences.Select(r => r.SyntaxTree.FilePath).Distinct().ToList();
            fields.AddRange(found.OrderBy(f => f.order).ThenBy(f => Math.Max(0, files.IndexOf(f.file))).ThenBy(f => f.position).Select(f => f.value));
        }

        /// <summary>
        /// A field set only through a getter's ??=, or a property whose getter only ??= its field, is
        /// a cache built again on first use, not state: the written-out LoadingGameSequence leaves
        /// its step tables out so.
        /// </summary>
        private bool IsCache(ISymbol member)
        {
            SyntaxNode? declared = member.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax();
            if (member is IPropertySymbol)
            {
                if (declared is not PropertyDeclarationSyntax { Initializer: null, AccessorList: { } accessors })
                {
                    return false;
                }

                List<SyntaxNode> uses = accessors.DescendantNodes().Where(n => n.IsKind(SyntaxKind.FieldExpression)).ToList();
                return uses.Count > 0 && uses.All(u => u.Parent is AssignmentExpressionSyntax a && a.IsKind(SyntaxKind.CoalesceAssignmentExpression) && a.Left == u && IsGetterValue(a));
            }

            if (member is not IFieldSymbol { DeclaredAccessibility: Accessibility.Private } field || declared is not VariableDeclaratorSyntax { Initializer: null })
            {
                return false;
            }

            bool coalesced = false;
            foreach (SyntaxReference reference in type.DeclaringSyntaxReferences)
            {
                SemanticModel? model = null;
                foreach (IdentifierNameSyntax identifier in reference.GetSyntax().DescendantNodes().OfType<IdentifierNameSyntax>())
                {
                    if (identifier.Identifier.ValueText != field.Name)
                    {
                        continue;
                    }

                    model ??= emitter.compilation.GetSemanticModel(reference.SyntaxTree);
                    if (!SymbolEqualityComparer.Default.Equals(model.GetSymbolInfo(identifier).Symbol, field))
                    {
                        continue;
                    }

                    SyntaxNode use = identifier.Parent is MemberAccessExpressionSyntax { Expression: ThisExpressionSyntax } access && access.Name == identifier ? access : identifier;
                    if (use.Parent is AssignmentExpressionSyntax assignment && assignment.Left == use)
                    {
                        if (!assignment.IsKind(SyntaxKind.CoalesceAssignmentExpression) || !IsGetterValue(assignment))
                        {
                            return false;
                        }

                        coalesced = true;
                    }
                    else if (use.Parent is PrefixUnaryExpressionSyntax or PostfixUnaryExpressionSyntax or RefExpressionSyntax
                             || use.Parent is ArgumentSyntax { RefKindKeyword.RawKind: not 0 })
                    {
                        return false;
                    }
                }
            }

            return coalesced;
        }

        /// <summary>The value a getter hands back, built on its first read: get => x ??= ..., or return x ??= ....</summary>
        private static bool IsGetterValue(AssignmentExpressionSyntax assignment) => assignment.Parent switch
        {
            ArrowExpressionClauseSyntax { Parent: PropertyDeclarationSyntax or AccessorDeclarationSyntax { RawKind: (int)SyntaxKind.GetAccessorDeclaration } } => true,
            ReturnStatementSyntax { Parent: BlockSyntax { Parent: AccessorDeclarationSyntax { RawKind: (int)SyntaxKind.GetAccessorDeclaration } } } => true,
            _ => false,
        };

        /// <summary>
        /// Where the own-field writer is written out, the restore reads what it writes: the fields
        /// its __writer.Field(descriptor) calls name, in their order, and no others (a cache it
        /// leaves out is built again on use).
        /// </summary>
        private void WrittenFields()
        {
            SyntaxNode? writer = type.GetMembers("__StateWriteOwn_" + mangled).FirstOrDefault()?.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax();
            if (writer == null)
            {
                return;
            }

            List<Value> written = new();
            foreach (InvocationExpressionSyntax call in writer.DescendantNodes().OfType<InvocationExpressionSyntax>())
            {
                if (call.Expression is not MemberAccessExpressionSyntax { Name.Identifier.ValueText: "Field" } || call.ArgumentList.Arguments.Count != 1
                    || call.ArgumentList.Arguments[0].Expression is not IdentifierNameSyntax descriptor)
                {
                    continue;
                }

                // a property named like the field that keeps its value stands for that field
                string? name = DescriptorName(type.GetMembers(descriptor.Identifier.ValueText).FirstOrDefault());
                Value? own = name == null ? null : fields.FirstOrDefault(f => f.Name.TrimStart('_').Equals(name.TrimStart('_'), StringComparison.OrdinalIgnoreCase));
                if (own == null)
                {
                    return;
                }

                written.Add(new Value(own.Name, own.Type, own.Access, descriptor.Identifier.ValueText));
            }

            fields.Clear();
            fields.AddRange(written);
        }

        /// <summary>The member a descriptor such as new StateGraphField(type, "name") names.</summary>
        private static string? DescriptorName(ISymbol? descriptor)
        {
            SyntaxNode? syntax = descriptor?.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax();
            ArgumentListSyntax? list = ((syntax as VariableDeclaratorSyntax)?.Initializer?.Value as BaseObjectCreationExpressionSyntax)?.ArgumentList;
            return list is { Arguments.Count: 2 } && list.Arguments[1].Expression is LiteralExpressionSyntax literal ? literal.Token.ValueText : null;
        }

        private static string Escape(string name) => SyntaxFacts.GetKeywordKind(name) != SyntaxKind.None ? "@" + name : name;

        private bool Ignored(ISymbol member) =>
            member.GetAttributes().Any(a => SymbolEqualityComparer.Default.Equals(a.AttributeClass, emitter.ignore));

        /// <summary>The position a [StateGraph(n)] or [StateGraph(Order = n)] gives, else none.</summary>
        private int Order(ISymbol member)
        {
            foreach (AttributeData attribute in member.GetAttributes())
            {
                if (!SymbolEqualityComparer.Default.Equals(attribute.AttributeClass, emitter.graph))
                {
                    continue;
                }

                if (attribute.ConstructorArguments.Length == 1 && attribute.ConstructorArguments[0].Value is int positional && positional >= 0)
                {
                    return positional;
                }

                foreach (KeyValuePair<string, TypedConstant> named in attribute.NamedArguments)
                {
                    if (named.Key == "Order" && named.Value.Value is int order && order >= 0)
                    {
                        return order;
                    }
                }
            }

            return int.MaxValue;
        }

        private static bool IsAuto(IPropertySymbol property)
        {
            SyntaxNode? syntax = property.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax();
            if (syntax is ParameterSyntax)
            {
                return true;
            }

            // A property whose accessors use its `field` holds a value of its own as an auto-property does.
            return syntax is PropertyDeclarationSyntax { ExpressionBody: null, AccessorList: { } accessors } declaration
                && !declaration.Modifiers.Any(SyntaxKind.ExternKeyword) && !declaration.Modifiers.Any(SyntaxKind.PartialKeyword)
                && (accessors.Accessors.All(a => a.Body == null && a.ExpressionBody == null)
                    || accessors.Accessors.Any(a => a.DescendantNodes().Any(n => n.IsKind(SyntaxKind.FieldExpression))))
                && accessors.Accessors.Any(a => a.IsKind(SyntaxKind.GetAccessorDeclaration));
        }

        /// <summary>The primary constructor's parameters, written as arguments before the own fields.</summary>
        private void Arguments(out bool hasPrimary)
        {
            hasPrimary = false;
            foreach (SyntaxReference reference in type.DeclaringSyntaxReferences)
            {
                if (reference.GetSyntax() is not TypeDeclarationSyntax { ParameterList: { } parameters } declaration)
                {
                    continue;
                }

                hasPrimary = true;
                bool record = declaration is RecordDeclarationSyntax;
                IMethodSymbol? primaryConstructor = type.InstanceConstructors.FirstOrDefault(c =>
                    c.DeclaringSyntaxReferences.Any(r => r.SyntaxTree == reference.SyntaxTree && r.Span == declaration.Span));
                if (primaryConstructor == null)
                {
                    continue;
                }

                foreach (IParameterSymbol symbol in primaryConstructor.Parameters)
                {
                    arguments.Add(new Value(symbol.Name, symbol.Type, Holder(symbol, record)));
                }
            }
        }

        /// <summary>
        /// Where the written-out members already name argument fields, "(name)", the restoring
        /// constructor passes those values to the constructor whose parameters carry the same
        /// names, as the written-out writer expects.
        /// </summary>
        private bool WrittenArguments()
        {
            List<string> names = new();
            for (int i = 0; ; i++)
            {
                string? name = ArgumentName(type.GetMembers(ArgumentField(i)).FirstOrDefault());
                if (name == null)
                {
                    break;
                }

                names.Add(name);
            }

            if (names.Count == 0)
            {
                // descriptors the written-out members name themselves, in declaration order
                List<IFieldSymbol> named = type.GetMembers().OfType<IFieldSymbol>().Where(f => f.IsStatic && ArgumentName(f) != null).ToList();
                if (named.Count == 0)
                {
                    return false;
                }

                names.AddRange(named.Select(f => ArgumentName(f)!));
                argumentFields = named.Select(f => f.Name).ToList();
            }

            IMethodSymbol? target = type.InstanceConstructors.FirstOrDefault(c => !IsRestoring(c)
                && c.Parameters.Select(p => p.Name).SequenceEqual(names, StringComparer.OrdinalIgnoreCase));
            if (target == null)
            {
                return false;
            }

            foreach (IParameterSymbol parameter in target.Parameters)
            {
                arguments.Add(new Value(parameter.Name, parameter.Type, Holder(parameter, false)));
            }

            return true;
        }

        /// <summary>The constructor arguments a derived writer reads through __StateArgument accessors.</summary>
        private List<Value> Accessed() => arguments.Count > 0 ? arguments : ConstructorArguments();

        /// <summary>
        /// The arguments of a base class's one constructor, for the derived writers that replay them
        /// through __StateArgument accessors: each read back from the member that holds it, or
        /// from the base constructor it is handed on to. None unless every one is held.
        /// </summary>
        private List<Value> ConstructorArguments()
        {
            List<IMethodSymbol> declared = type.InstanceConstructors.Where(c => !c.IsImplicitlyDeclared && !IsRestoring(c)).ToList();
            // of several, the one the others hand on to through this(...), as NinjaSpacePirateEntity's spawn path does
            if (declared.Count > 1)
            {
                declared = declared.Where(c => c.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax() is not ConstructorDeclarationSyntax { Initializer: { } initializer }
                    || !initializer.ThisOrBaseKeyword.IsKind(SyntaxKind.ThisKeyword)).ToList();
            }

            List<Value> found = new();
            if (declared.Count != 1 || declared[0].Parameters.Length == 0)
            {
                return found;
            }

            foreach (IParameterSymbol parameter in declared[0].Parameters)
            {
                string holder = Holder(parameter, false);
                if (holder.StartsWith("default(", StringComparison.Ordinal))
                {
                    return new List<Value>();
                }

                found.Add(new Value(parameter.Name, parameter.Type, holder));
            }

            return found;
        }

        /// <summary>
        /// An argument handed to the base constructor is read back through the base's own
        /// accessor, or from an inherited member of its name and type.
        /// </summary>
        private string? HandedOn(IParameterSymbol parameter)
        {
            ArgumentListSyntax? baseCall = parameter.ContainingSymbol.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax() switch
            {
                ConstructorDeclarationSyntax { Initializer: { } initializer } when initializer.ThisOrBaseKeyword.IsKind(SyntaxKind.BaseKeyword) => initializer.ArgumentList,
                TypeDeclarationSyntax { BaseList: { } bases } => bases.Types.OfType<PrimaryConstructorBaseTypeSyntax>().FirstOrDefault()?.ArgumentList,
                _ => null,
            };
            if (baseCall != null && type.BaseType is { } b)
            {
                SeparatedSyntaxList<ArgumentSyntax> handed = baseCall.Arguments;
                for (int j = 0; j < handed.Count; j++)
                {
                    if (handed[j].Expression is IdentifierNameSyntax identifier && identifier.Identifier.ValueText == parameter.Name)
                    {
                        string accessor = "__StateArgument_" + Mangle(MetadataName(b.OriginalDefinition)) + "_" + j;
                        if (b.GetMembers(accessor).Any(m => m.DeclaredAccessibility != Accessibility.Private)
                            || emitter.IsNode(b) && !b.GetMembers(accessor).Any() && SymbolEqualityComparer.Default.Equals(b.ContainingAssembly, emitter.compilation.Assembly)
                               && new Shape(emitter, b.OriginalDefinition).Accessed().Count > j)
                        {
                            return "this." + accessor + "()";
                        }
                    }
                }
            }

            string bare = parameter.Name.TrimStart('_');
            for (INamedTypeSymbol? outer = type.BaseType; outer != null && outer.SpecialType == SpecialType.None; outer = outer.BaseType)
            {
                foreach (ISymbol member in outer.GetMembers())
                {
                    if (!member.IsStatic && member.Name.TrimStart('_').Equals(bare, StringComparison.OrdinalIgnoreCase)
                        && emitter.compilation.IsSymbolAccessibleWithin(member, type)
                        && (member is IFieldSymbol f && SymbolEqualityComparer.Default.Equals(f.Type, parameter.Type)
                            || member is IPropertySymbol { IsIndexer: false, GetMethod: not null } p && SymbolEqualityComparer.Default.Equals(p.Type, parameter.Type)))
                    {
                        return "this." + Escape(member.Name);
                    }
                }
            }

            return null;
        }

        /// <summary>The member that holds a primary constructor argument's value.</summary>
        private string Holder(IParameterSymbol parameter, bool record)
        {
            if (record && type.GetMembers(parameter.Name).FirstOrDefault(m => m is IPropertySymbol or IFieldSymbol && !m.IsStatic) is { } same)
            {
                return "this." + Escape(same.Name);
            }

            foreach (ISymbol member in type.GetMembers())
            {
                if (member.IsStatic || member.DeclaringSyntaxReferences.Length == 0)
                {
                    continue;
                }

                ExpressionSyntax? initializer = member.DeclaringSyntaxReferences[0].GetSyntax() switch
                {
                    VariableDeclaratorSyntax v => v.Initializer?.Value,
                    PropertyDeclarationSyntax pd => pd.Initializer?.Value,
                    _ => null,
                };
                // a value checked on its way in, such as Ensure.NotNull(stage), is held as it came
                if (initializer is InvocationExpressionSyntax { ArgumentList.Arguments.Count: > 0 } checkedIn)
                {
                    initializer = checkedIn.ArgumentList.Arguments[0].Expression;
                }

                if (initializer is IdentifierNameSyntax identifier && identifier.Identifier.ValueText == parameter.Name
                    && (member is IFieldSymbol f && SymbolEqualityComparer.Default.Equals(f.Type, parameter.Type)
                        || member is IPropertySymbol p && SymbolEqualityComparer.Default.Equals(p.Type, parameter.Type)))
                {
                    return "this." + Escape(member.Name);
                }
            }

            string bare = parameter.Name.TrimStart('_');
            foreach (ISymbol member in type.GetMembers())
            {
                if (!member.IsStatic && member.Name.TrimStart('_').Equals(bare, StringComparison.OrdinalIgnoreCase)
                    && (member is IFieldSymbol f && SymbolEqualityComparer.Default.Equals(f.Type, parameter.Type)
                        || member is IPropertySymbol { IsIndexer: false, GetMethod: not null } p && SymbolEqualityComparer.Default.Equals(p.Type, parameter.Type)))
                {
                    return "this." + Escape(member.Name);
                }
            }

            return HandedOn(parameter) ?? Captured(parameter) ?? Rebuilt(parameter) ?? "default(" + Ref(parameter.Type) + ")";
        }

        /// <summary>
        /// An argument the primary constructor only reads to set the type's own fields, each of them
        /// written and restored after it, is written again from those fields, new D { M = this.f },
        /// its other required members left empty: the restore hands it to the constructor and then
        /// sets the fields it worked out, as MotherBrainFakeDeathDependencies numbers its members
        /// for the save-state graph.
        /// </summary>
        private string? Rebuilt(IParameterSymbol parameter)
        {
            if (type.TypeKind != TypeKind.Class || parameter.Type is not INamedTypeSymbol { TypeKind: TypeKind.Class } argument
                || !argument.InstanceConstructors.Any(c => c.Parameters.Length == 0 && emitter.compilation.IsSymbolAccessibleWithin(c, type))
                || parameter.ContainingSymbol.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax() is not TypeDeclarationSyntax declaration)
            {
                return null;
            }

            SemanticModel model = emitter.compilation.GetSemanticModel(declaration.SyntaxTree);
            Dictionary<string, string> set = new(StringComparer.Ordinal);
            foreach (IdentifierNameSyntax identifier in declaration.DescendantNodes().OfType<IdentifierNameSyntax>())
            {
                if (identifier.Identifier.ValueText != parameter.Name || !SymbolEqualityComparer.Default.Equals(model.GetSymbolInfo(identifier).Symbol, parameter))
                {
                    continue;
                }

                EqualsValueClauseSyntax? clause = identifier.Ancestors().OfType<EqualsValueClauseSyntax>().FirstOrDefault();
                ISymbol? member = clause?.Parent switch
                {
                    VariableDeclaratorSyntax v => model.GetDeclaredSymbol(v),
                    PropertyDeclarationSyntax p => model.GetDeclaredSymbol(p),
                    _ => null,
                };
                if (member == null || !fields.Any(f => f.Name == member.Name))
                {
                    return null;
                }

                // field = argument.M, or = Ensure.NotNull(argument, ...).M
                ExpressionSyntax read = identifier.Parent is ArgumentSyntax { Parent.Parent: InvocationExpressionSyntax check } && check.ArgumentList.Arguments[0].Expression == identifier ? check : identifier;
                ITypeSymbol? memberType = (member as IFieldSymbol)?.Type ?? (member as IPropertySymbol)?.Type;
                if (read.Parent is MemberAccessExpressionSyntax access && access.Expression == read && access == clause!.Value
                    && argument.GetMembers(access.Name.Identifier.ValueText).FirstOrDefault() is IPropertySymbol source
                    && SymbolEqualityComparer.Default.Equals(source.Type, memberType))
                {
                    set[source.Name] = "this." + Escape(member.Name);
                }
            }

            List<string> members = new();
            foreach (IPropertySymbol property in argument.GetMembers().OfType<IPropertySymbol>())
            {
                if (property.IsStatic || property.IsIndexer || property.SetMethod == null || !emitter.compilation.IsSymbolAccessibleWithin(property.SetMethod, type))
                {
                    continue;
                }

                if (set.TryGetValue(property.Name, out string? value))
                {
                    members.Add(Escape(property.Name) + " = " + value);
                }
                else if (property.IsRequired)
                {
                    members.Add(Escape(property.Name) + " = default");
                }
            }

            return set.Count == 0 ? null : "new " + Ref(argument) + " { " + string.Join(", ", members) + " }";
        }

        /// <summary>
        /// A primary constructor argument that the class's members read is kept in a field the
        /// compiler names &lt;name&gt;P; it is read back through an accessor to that field.
        /// </summary>
        private string? Captured(IParameterSymbol parameter)
        {
            if (type.TypeKind != TypeKind.Class || type.IsRecord
                || parameter.ContainingSymbol.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax() is not TypeDeclarationSyntax declaration)
            {
                return null;
            }

            SemanticModel? model = null;
            foreach (IdentifierNameSyntax identifier in declaration.Members.SelectMany(m => m.DescendantNodes()).OfType<IdentifierNameSyntax>())
            {
                if (identifier.Identifier.ValueText != parameter.Name
                    || identifier.Ancestors().OfType<EqualsValueClauseSyntax>().Any(e => e.Parent is VariableDeclaratorSyntax { Parent.Parent: FieldDeclarationSyntax } or PropertyDeclarationSyntax))
                {
                    continue;
                }

                model ??= emitter.compilation.GetSemanticModel(declaration.SyntaxTree);
                if (SymbolEqualityComparer.Default.Equals(model.GetSymbolInfo(identifier).Symbol, parameter))
                {
                    string accessor = "__StateCaptured_" + parameter.Name;
                    captured.Add("    [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Field, Name = "
                        + Literal("<" + parameter.Name + ">P") + ")]\n    private static extern ref " + Ref(parameter.Type) + " " + accessor + "(" + self + " __value);\n");
                    return accessor + "(this)";
                }
            }

            return null;
        }

        /// <summary>The accessors of the captured primary constructor arguments.</summary>
        private readonly List<string> captured = new();

        private string Field(int index) => index < fields.Count && fields[index].Descriptor is { } written ? written : "__StateField_" + mangled + "_" + index;

        private string ArgumentField(int index) => argumentFields?[index] ?? "__StateArgumentField_" + mangled + "_" + index;

        private List<string>? argumentFields;

        /// <summary>The argument a descriptor such as new StateGraphField(type, "(name)") names.</summary>
        private static string? ArgumentName(ISymbol? descriptor)
        {
            SyntaxNode? syntax = descriptor?.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax();
            ArgumentListSyntax? list = (syntax as VariableDeclaratorSyntax)?.Initializer?.Value switch
            {
                BaseObjectCreationExpressionSyntax creation => creation.ArgumentList,
                _ => null,
            };
            if (list == null || list.Arguments.Count != 2 || list.Arguments[1].Expression is not LiteralExpressionSyntax literal
                || !literal.Token.ValueText.StartsWith("(", StringComparison.Ordinal))
            {
                return null;
            }

            return literal.Token.ValueText.Trim('(', ')');
        }

        private string Name()
        {
            List<ITypeParameterSymbol> parameters = new();
            for (INamedTypeSymbol? t = type; t != null; t = t.ContainingType)
            {
                parameters.InsertRange(0, t.TypeParameters);
            }

            return "new " + Core + "StateGraphName(" + Literal(metadata) + string.Concat(parameters.Select(p => ", typeof(" + p.Name + ")")) + ")";
        }

        private bool Lacks(string name) => !held.Contains(name);

        public string Members()
        {
            StringBuilder text = new();
            string writeRestore = "__StateWriteRestoreOrder_" + mangled;
            string writeOwn = "__StateWriteOwn_" + mangled;
            string visitOwn = "__StateVisitOwn_" + mangled;
            string visit = "__StateVisit_" + mangled;
            bool node = !type.IsStatic && !type.IsRefLikeType && !nameOnly;

            if (node)
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    if (Lacks(Field(i)))
                    {
                        text.Append("    private static readonly ").Append(Core).Append("StateGraphField ").Append(Field(i))
                            .Append(" = new ").Append(Core).Append("StateGraphField(").Append(Literal(metadata)).Append(", ").Append(Literal(fields[i].Name)).Append(");\n");
                    }
                }

                for (int i = 0; i < arguments.Count; i++)
                {
                    if (Lacks(ArgumentField(i)))
                    {
                        text.Append("    private static readonly ").Append(Core).Append("StateGraphField ").Append(ArgumentField(i))
                            .Append(" = new ").Append(Core).Append("StateGraphField(").Append(Literal(metadata)).Append(", ").Append(Literal("(" + arguments[i].Name + ")")).Append(");\n");
                    }
                }

                if (Lacks(writeRestore))
                {
                    text.Append("    ").Append(access).Append(" void ").Append(writeRestore).Append("(").Append(Core).Append("IStateGraphWriter __writer)\n    {\n");
                    if (arguments.Count > 0)
                    {
                        text.Append("        __writer.Fields(").Append(arguments.Count).Append(");\n");
                        for (int i = 0; i < arguments.Count; i++)
                        {
                            text.Append("        __writer.Field(").Append(ArgumentField(i)).Append(");\n");
                            text.Append("        ").Append(WriteCall(arguments[i])).Append('\n');
                        }
                    }

                    if (baseNode != null)
                    {
                        text.Append("        __StateWriteRestoreOrder_").Append(baseMangled).Append("(__writer);\n");
                    }

                    text.Append("        ").Append(writeOwn).Append("(__writer);\n");
                    foreach (string section in Sections())
                    {
                        text.Append("        __StateWriteOwnAll_").Append(section).Append("(__writer);\n");
                    }

                    text.Append("    }\n");
                }

                if (Lacks(writeOwn))
                {
                    text.Append("    ").Append(access).Append(" void ").Append(writeOwn).Append("(").Append(Core).Append("IStateGraphWriter __writer)\n    {\n");
                    text.Append("        __writer.Fields(").Append(fields.Count).Append(");\n");
                    for (int i = 0; i < fields.Count; i++)
                    {
                        text.Append("        __writer.Field(").Append(Field(i)).Append(");\n");
                        text.Append("        ").Append(WriteCall(fields[i])).Append('\n');
                    }

                    text.Append("    }\n");
                }

                string writeOwnAll = "__StateWriteOwnAll_" + mangled;
                if (type.TypeKind == TypeKind.Class && !type.IsSealed && Lacks(writeOwnAll))
                {
                    text.Append("    protected void ").Append(writeOwnAll).Append("(").Append(Core).Append("IStateGraphWriter __writer) => ")
                        .Append(writeOwn).Append("(__writer);\n");
                }

                string restoreOwn = "__StateRestoreOwn_" + mangled;
                if (type.TypeKind == TypeKind.Class && !type.IsSealed && Lacks(restoreOwn))
                {
                    text.Append("    protected void ").Append(restoreOwn).Append("(").Append(Core).Append("IStateGraphReader __reader)\n    {\n");
                    text.Append("        __reader.Fields(").Append(fields.Count).Append(");\n");
                    for (int i = 0; i < fields.Count; i++)
                    {
                        text.Append("        __reader.Field(").Append(Field(i)).Append(");\n");
                        text.Append("        ").Append(Settable(fields[i]) ? fields[i].Access + " = " + ReadCall(fields[i].Type)
                            : ReadOnlyField(fields[i]) ? "global::System.Runtime.CompilerServices.Unsafe.AsRef(in " + fields[i].Access + ") = " + ReadCall(fields[i].Type)
                            : "__reader.Fixed(" + fields[i].Access + ")").Append(";\n");
                    }

                    text.Append("    }\n");
                }

                if (Lacks(visitOwn))
                {
                    text.Append("    ").Append(access).Append(" void ").Append(visitOwn).Append("(").Append(Core).Append("IStateGraphVisitor __visitor)\n    {\n");
                    for (int i = 0; i < fields.Count; i++)
                    {
                        if (KindOf(fields[i].Type) == Kind.Object)
                        {
                            text.Append("        __visitor.Child(").Append(Field(i)).Append(", ").Append(fields[i].Access).Append(");\n");
                        }
                    }

                    text.Append("    }\n");
                }

                if (Lacks(visit))
                {
                    text.Append("    ").Append(access).Append(" void ").Append(visit).Append("(").Append(Core).Append("IStateGraphVisitor __visitor)\n    {\n");
                    if (baseNode != null)
                    {
                        text.Append("        __StateVisit_").Append(baseMangled).Append("(__visitor);\n");
                    }
                    else if (primary && Sections().FirstOrDefault() is { } first)
                    {
                        text.Append("        __StateVisit_").Append(first).Append("(__visitor);\n");
                    }

                    text.Append("        ").Append(visitOwn).Append("(__visitor);\n    }\n");
                }

                foreach (string accessor in captured.Distinct())
                {
                    text.Append(accessor);
                }

                RestoringConstructor(text);
                KeptConstructor(text);
                if (type.TypeKind == TypeKind.Class && !type.IsSealed)
                {
                    List<Value> accessed = Accessed();
                    for (int i = 0; i < accessed.Count; i++)
                    {
                        string argument = "__StateArgument_" + mangled + "_" + i;
                        if (Lacks(argument))
                        {
                            text.Append("    protected ").Append(Ref(accessed[i].Type)).Append(' ').Append(argument).Append("() => ").Append(accessed[i].Access).Append(";\n");
                        }
                    }
                }
            }

            if (Describes() && !type.GetMembers().OfType<IMethodSymbol>().Any(m => !m.IsStatic && m.Parameters.Length == 1
                    && (m.Name == "Describe" || m.Name.EndsWith(".Describe", StringComparison.Ordinal))))
            {
                text.Append("    void ").Append(Core).Append("IStateGraphNode.Describe(").Append(Core).Append("IStateGraphRegistry __registry) => __StateRegister(__registry);\n");
            }

            if (Lacks("__StateRegister"))
            {
                Register(text);
                // Static initializers run in textual order, and this part comes after the type's
                // own, so the type is marked only after its catalog members are set.
                if (CatalogMembers() is { Count: > 0 } && Lacks("__StateCatalogInitialized"))
                {
                    text.Append("    private static readonly bool __StateCatalogInitialized = ").Append(Core).Append("StateGraphCatalogInitializations.Mark(typeof(").Append(self).Append("));\n");
                }
            }

            return text.ToString();
        }

        /// <summary>Whether a field can be set again after construction; else, unless a readonly field, its value is only checked.</summary>
        private bool Settable(Value value) => type.GetMembers(value.Name).FirstOrDefault() switch
        {
            IFieldSymbol f => !f.IsReadOnly,
            IPropertySymbol p => p.SetMethod is { IsInitOnly: false },
            _ => false,
        };

        /// <summary>A readonly field, which restore sets again through Unsafe.AsRef as the hand-written restores do.</summary>
        private bool ReadOnlyField(Value value) => type.GetMembers(value.Name).FirstOrDefault() is IFieldSymbol { IsReadOnly: true, RefKind: RefKind.None, Type.IsRefLikeType: false };

        private bool Describes() => type.Interfaces.Any(i => SymbolEqualityComparer.Default.Equals(i, emitter.node)) || emitter.DescribesItsClosedForm(type);

        /// <summary>
        /// The base constructor call of a restoring constructor whose base is no state-graph node:
        /// none where a parameterless one is reachable, else the reachable one with fewest
        /// parameters, given defaults.
        /// </summary>
        private string? BaseCall()
        {
            if (type.TypeKind != TypeKind.Class || type.BaseType is not { } b || b.SpecialType == SpecialType.System_Object)
            {
                return null;
            }

            List<IMethodSymbol> reachable = b.InstanceConstructors.Where(c => emitter.compilation.IsSymbolAccessibleWithin(c, type, type)).ToList();
            if (reachable.Any(c => c.Parameters.All(p => p.IsOptional || p.IsParams)))
            {
                return null;
            }

            IMethodSymbol? ctor = reachable.OrderBy(c => c.Parameters.Length).FirstOrDefault();
            return ctor == null ? null : " : base(" + string.Join(", ", ctor.Parameters.Select(p => (p.RefKind == RefKind.None ? "" : "ref ") + "default(" + Ref(p.Type) + ")")) + ")";
        }

        /// <summary>
        /// A class that declared no constructor had the implicit parameterless one, which a
        /// restoring constructor would take away from it and from the types built on it: it is kept.
        /// </summary>
        private void KeptConstructor(StringBuilder text)
        {
            if (type.TypeKind != TypeKind.Class || type.IsStatic || primary
                || type.InstanceConstructors.Any(c => !c.IsImplicitlyDeclared && !IsRestoring(c))
                || type.InstanceConstructors.Any(c => c.Parameters.Length == 0 && !c.IsImplicitlyDeclared)
                || !type.InstanceConstructors.Any(c => c.IsImplicitlyDeclared && c.Parameters.Length == 0) && !type.InstanceConstructors.Any(IsRestoring))
            {
                return;
            }

            if (!type.InstanceConstructors.Any(IsRestoring) && !Restorable)
            {
                return;
            }

            text.Append("    ").Append(type.IsAbstract ? "protected" : "public").Append(' ').Append(type.Name).Append("()").Append(BaseCall() ?? "").Append("\n    {\n    }\n");
        }

        /// <summary>Whether a restoring constructor can be written for the type at all.</summary>
        private bool Restorable =>
            type.InstanceConstructors.Any(IsRestoring)
            || primary || baseNode != null || type.TypeKind != TypeKind.Class
            || type.BaseType is not { } b || b.SpecialType == SpecialType.System_Object
            || b.InstanceConstructors.Any(c => emitter.compilation.IsSymbolAccessibleWithin(c, type, type) && c.Parameters.All(p => p.RefKind == RefKind.None || p.IsOptional));

        private void RestoringConstructor(StringBuilder text)
        {
            IMethodSymbol? existing = type.InstanceConstructors.FirstOrDefault(IsRestoring);
            if (existing != null && partialConstructor == null || !Restorable)
            {
                return;
            }

            string modifier = partialConstructor != null
                ? SyntaxFacts.GetText(partialConstructor.DeclaredAccessibility) + " partial"
                : type.IsAbstract ? "protected" : access;
            text.Append("    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]\n");
            text.Append("    ").Append(modifier).Append(' ').Append(type.Name).Append("(").Append(Core).Append("IStateGraphReader __reader, ")
                .Append(Core).Append("StateGraphRestore __restore)");
            if (primary)
            {
                text.Append("\n        : this(");
                text.Append(string.Join(", ", arguments.Select((a, i) =>
                    "__reader.Argument<" + Ref(a.Type) + ">(" + i + ", " + arguments.Count + ", " + ArgumentField(i) + ", out _)")));
                text.Append(')');
            }
            else if (baseNode != null)
            {
                text.Append(" : base(__reader, __restore)");
            }
            else if (BaseCall() is { } call)
            {
                text.Append(call);
            }

            text.Append("\n    {\n");
            if (type.TypeKind == TypeKind.Class)
            {
                text.Append("        __reader.Created(this);\n");
            }

            text.Append("        __reader.Fields(").Append(fields.Count).Append(");\n");
            for (int i = 0; i < fields.Count; i++)
            {
                text.Append("        __reader.Field(").Append(Field(i)).Append(");\n");
                text.Append("        ").Append(fields[i].Access).Append(" = ").Append(ReadCall(fields[i].Type)).Append(";\n");
            }

            foreach (string restored in Sections())
            {
                text.Append("        __StateRestoreOwn_").Append(restored).Append("(__reader);\n");
            }

            text.Append("    }\n");
        }

        /// <summary>
        /// The bases whose own fields follow this type's in its restore order. A type restored
        /// through its constructor's arguments doesn't chain its base's restore, so it writes and
        /// restores each base's fields after its own (__StateWriteOwnAll_X, __StateRestoreOwn_X),
        /// up the chain while the bases offer them; a written-out writer names them itself.
        /// </summary>
        private List<string> Sections()
        {
            if (type.GetMembers("__StateWriteRestoreOrder_" + mangled).Any())
            {
                return WrittenBaseSections().ToList();
            }

            List<string> sections = new();
            if (!primary || type.TypeKind != TypeKind.Class)
            {
                return sections;
            }

            for (INamedTypeSymbol? b = type.BaseType; b != null && b.SpecialType == SpecialType.None; b = b.BaseType)
            {
                INamedTypeSymbol definition = b.OriginalDefinition;
                string name = Mangle(MetadataName(definition));
                bool written = definition.GetMembers("__StateWriteOwnAll_" + name).Any(m => m.DeclaredAccessibility != Accessibility.Private)
                    && definition.GetMembers("__StateRestoreOwn_" + name).Any(m => m.DeclaredAccessibility != Accessibility.Private);
                bool generated = SymbolEqualityComparer.Default.Equals(definition.ContainingAssembly, emitter.compilation.Assembly)
                    && emitter.targets.Contains(MetadataName(definition)) && Partial(definition) && !definition.IsSealed
                    && !definition.GetMembers("__StateWriteOwnAll_" + name).Any(m => m.DeclaredAccessibility == Accessibility.Private)
                    && !definition.GetMembers("__StateRestoreOwn_" + name).Any(m => m.DeclaredAccessibility == Accessibility.Private);
                if (!written && !generated)
                {
                    break;
                }

                sections.Add(name);
            }

            return sections;
        }

        /// <summary>
        /// A written-out restore-order writer that follows its own fields with the fields of its
        /// bases (__StateWriteOwnAll_X) is mirrored by the restore: __StateRestoreOwn_X, in order.
        /// </summary>
        private IEnumerable<string> WrittenBaseSections()
        {
            SyntaxNode? writer = type.GetMembers("__StateWriteRestoreOrder_" + mangled).FirstOrDefault()?.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax();
            if (writer == null)
            {
                yield break;
            }

            foreach (InvocationExpressionSyntax call in writer.DescendantNodes().OfType<InvocationExpressionSyntax>())
            {
                string name = call.Expression switch
                {
                    IdentifierNameSyntax identifier => identifier.Identifier.ValueText,
                    MemberAccessExpressionSyntax member => member.Name.Identifier.ValueText,
                    _ => "",
                };
                const string prefix = "__StateWriteOwnAll_";
                if (name.StartsWith(prefix, StringComparison.Ordinal) && name.Length > prefix.Length)
                {
                    yield return name.Substring(prefix.Length);
                }
            }
        }

        private void Register(StringBuilder text)
        {
            bool hides = false;
            for (INamedTypeSymbol? b = type.BaseType; b != null; b = b.BaseType)
            {
                if (b.GetMembers("__StateRegister").Any() || emitter.IsNode(b))
                {
                    hides = true;
                }
            }

            text.Append("    internal ").Append(hides ? "new " : "").Append("static void __StateRegister(").Append(Core).Append("IStateGraphRegistry __registry)\n    {\n");
            text.Append("        if (!__registry.Begin(typeof(").Append(self).Append(")))\n        {\n            return;\n        }\n\n");
            bool constructible = !type.IsStatic && !type.IsRefLikeType && !type.IsAbstract && !nameOnly && Restorable;
            if (constructible)
            {
                text.Append("        __registry.Node<").Append(self).Append(">(").Append(Name())
                    .Append(", (__writer, __value) => __value.__StateWriteRestoreOrder_").Append(mangled).Append("(__writer)")
                    .Append(", __reader => new ").Append(self).Append("(__reader, default(").Append(Core).Append("StateGraphRestore))")
                    .Append(", (__value, __visitor) => __value.__StateVisit_").Append(mangled).Append("(__visitor));\n");
            }
            else
            {
                text.Append("        __registry.Name(typeof(").Append(self).Append("), ").Append(Name()).Append(");\n");
            }

            HashSet<string> done = new(StringComparer.Ordinal) { self };
            List<ITypeSymbol> held = new();
            held.AddRange(arguments.Select(a => a.Type));
            held.AddRange(fields.Select(f => f.Type));
            foreach (ISymbol member in type.GetMembers())
            {
                if (member.IsStatic && member.DeclaringSyntaxReferences.Length > 0 && !member.Name.StartsWith("__", StringComparison.Ordinal))
                {
                    if (member is IFieldSymbol { IsConst: false, AssociatedSymbol: null } field)
                    {
                        held.Add(field.Type);
                    }
                    else if (member is IPropertySymbol { IsIndexer: false } property)
                    {
                        held.Add(property.Type);
                    }
                }
            }

            foreach (ITypeSymbol heldType in held)
            {
                Registration(text, heldType, done);
            }

            if (baseNode != null)
            {
                Registration(text, baseNode, done);
            }

            IEnumerable<INamedTypeSymbol> nested = type.GetTypeMembers().Where(n => n.TypeParameters.Length == 0 && emitter.IsNode(n));
            bool preserve = type.GetAttributes().Any(a => SymbolEqualityComparer.Default.Equals(a.AttributeClass, emitter.eventLog)
                && a.NamedArguments.Any(n => n.Key == "Order" && n.Value.Value is int order && order == 1));
            if (!preserve)
            {
                nested = nested.OrderBy(n => n.MetadataName, StringComparer.Ordinal);
            }

            foreach (INamedTypeSymbol n in nested)
            {
                Registration(text, n, done);
            }

            // a written-out [StateGraphRegistrar] method adds its own registrations
            foreach (IMethodSymbol method in type.GetMembers().OfType<IMethodSymbol>())
            {
                if (method.IsStatic && method.Parameters.Length == 1 && method.Name != "__StateRegister"
                    && method.GetAttributes().Any(a => a.AttributeClass?.Name == "StateGraphRegistrarAttribute"))
                {
                    text.Append("        ").Append(method.Name).Append("(__registry);\n");
                }
            }

            // a [StateGraphMethod] is registered as each delegate it is made into, so a delegate
            // to it is written by name and made again on its restored target
            foreach (IMethodSymbol method in type.GetMembers().OfType<IMethodSymbol>())
            {
                if (method.MethodKind != MethodKind.Ordinary || !method.GetAttributes().Any(a => a.AttributeClass?.Name == "StateGraphMethodAttribute"))
                {
                    continue;
                }

                string name = metadata + "::" + method.Name + "(" + string.Join(",", method.Parameters.Select(p => p.Type.ToDisplayString())) + ")";
                foreach (INamedTypeSymbol made in emitter.DelegatesOf(method))
                {
                    string d = Ref(made);
                    text.Append("        __registry.Method<").Append(d).Append(">(").Append(Literal(name)).Append(", __target => ")
                        .Append(method.IsStatic ? "__target is null ? (" + d + ")" + self + "." + Escape(method.Name)
                            : "__target is " + self + " __method ? (" + d + ")__method." + Escape(method.Name))
                        .Append(" : null);\n");
                }
            }

            // The members are read through lambdas, so the catalog sees their values when it reads
            // them, not values captured at registration.
            List<string>? catalog = CatalogMembers();
            if (catalog is { Count: > 0 })
            {
                text.Append("        __registry.Catalog(typeof(").Append(self).Append("), ").Append(Name());
                foreach (string member in catalog)
                {
                    text.Append(",\n            new ").Append(Core).Append("StateGraphCatalogMember(").Append(Literal(member)).Append(", () => ").Append(self).Append('.').Append(Escape(member)).Append(')');
                }

                text.Append(");\n");
            }

            text.Append("    }\n");
        }

        /// <summary>
        /// The catalog members a [StateGraphCatalog] on the type names: the members its arguments
        /// name, in their order, or with no arguments every static field and property of the type,
        /// by name. Null where the type carries none, or only forms whose meaning is not plain
        /// (a catalog type, a position, a name or named settings).
        /// </summary>
        private List<string>? CatalogMembers()
        {
            List<AttributeData> attributes = type.GetAttributes().Where(a => a.AttributeClass?.ToDisplayString() == "SuperMetroid.Core.StateGraphCatalogAttribute").ToList();
            if (attributes.Count == 0 || attributes.Any(a => a.NamedArguments.Length > 0))
            {
                return null;
            }

            List<ISymbol> statics = type.GetMembers().Where(m => m.IsStatic && m.DeclaringSyntaxReferences.Length > 0 && !m.Name.StartsWith("__", StringComparison.Ordinal)
                && (m is IFieldSymbol { IsConst: false, AssociatedSymbol: null } || m is IPropertySymbol { IsIndexer: false })).ToList();
            List<string> members = new();
            foreach (AttributeData attribute in attributes)
            {
                if (attribute.ConstructorArguments.Length == 0)
                {
                    members.AddRange(statics.Select(m => m.Name).OrderBy(n => n, StringComparer.Ordinal));
                    continue;
                }

                if (attribute.ConstructorArguments.Length != 1 || attribute.ConstructorArguments[0].Kind != TypedConstantKind.Array)
                {
                    return null;
                }

                foreach (TypedConstant name in attribute.ConstructorArguments[0].Values)
                {
                    if (name.Value is not string member || !statics.Any(m => m.Name == member))
                    {
                        return null;
                    }

                    members.Add(member);
                }
            }

            return members.Distinct(StringComparer.Ordinal).ToList();
        }

        /// <summary>Registers the shape a held type is written through, inner types first.</summary>
        private void Registration(StringBuilder text, ITypeSymbol held, HashSet<string> done)
        {
            held = held.WithNullableAnnotation(NullableAnnotation.None);
            string key = Ref(held);
            if (!done.Add(key) || held.TypeKind is TypeKind.TypeParameter or TypeKind.Error or TypeKind.Dynamic or TypeKind.Pointer or TypeKind.FunctionPointer
                || held.IsRefLikeType || !emitter.compilation.IsSymbolAccessibleWithin(held, type))
            {
                return;
            }

            if (held is IArrayTypeSymbol array)
            {
                Registration(text, array.ElementType, done);
                if (array.ElementType.TypeKind is TypeKind.Pointer or TypeKind.FunctionPointer || array.ElementType.IsRefLikeType)
                {
                    return;
                }

                text.Append("        __registry.").Append(array.Rank == 2 ? "Grid" : "Array").Append('<').Append(Ref(array.ElementType)).Append(">();\n");
                return;
            }

            if (held.TypeKind == TypeKind.Enum)
            {
                bool flags = held.GetAttributes().Any(a => a.AttributeClass?.ToDisplayString() == "System.FlagsAttribute");
                text.Append("        __registry.Enum<").Append(key).Append(">(new ").Append(Core).Append("StateGraphName(")
                    .Append(Literal(MetadataName((INamedTypeSymbol)held))).Append("), ").Append(flags ? "true" : "false").Append(");\n");
                return;
            }

            if (held is not INamedTypeSymbol named || held.SpecialType != SpecialType.None || held.TypeKind == TypeKind.Delegate)
            {
                return;
            }

            foreach (ITypeSymbol argument in named.TypeArguments)
            {
                Registration(text, argument, done);
            }

            string? shape = CollectionShape(named);
            if (shape != null)
            {
                if (named.TypeArguments.All(a => a.TypeKind is not (TypeKind.Pointer or TypeKind.FunctionPointer) && !a.IsRefLikeType))
                {
                    text.Append("        __registry.").Append(shape).Append('<').Append(string.Join(", ", named.TypeArguments.Select(Ref))).Append(">();\n");
                }

                return;
            }

            if (named.OriginalDefinition.SpecialType == SpecialType.System_Nullable_T)
            {
                return;
            }

            if (emitter.IsNode(named))
            {
                ISymbol? register = named.GetMembers("__StateRegister").FirstOrDefault();
                if (register == null || emitter.compilation.IsSymbolAccessibleWithin(register, type))
                {
                    text.Append("        ").Append(key).Append(".__StateRegister(__registry);\n");
                }

                return;
            }

            if (named.IsReferenceType && !named.IsStatic && named.TypeKind != TypeKind.Error)
            {
                text.Append("        __registry.Unheld<").Append(key).Append(">();\n");
            }
        }

        private static string? CollectionShape(INamedTypeSymbol named)
        {
            string definition = named.OriginalDefinition.ToDisplayString();
            int angle = definition.IndexOf('<');
            string bare = angle < 0 ? definition : definition.Substring(0, angle);
            return bare switch
            {
                "System.Collections.Generic.List" => "List",
                "System.Collections.Generic.Queue" => "Queue",
                "System.Collections.Generic.HashSet" => "HashSet",
                "System.Collections.Generic.Dictionary" => "Dictionary",
                "System.Collections.Concurrent.ConcurrentDictionary" => "ConcurrentDictionary",
                "System.Collections.Immutable.ImmutableArray" => "ImmutableArray",
                "System.Collections.Immutable.ImmutableDictionary" => "ImmutableDictionary",
                "System.Collections.Immutable.ImmutableHashSet" => "ImmutableHashSet",
                "System.Collections.Frozen.FrozenDictionary" => "FrozenDictionary",
                "System.Collections.Frozen.FrozenSet" => "FrozenSet",
                "System.Collections.ObjectModel.ReadOnlyCollection" => "ReadOnlyCollection",
                "System.ReadOnlyMemory" => "ReadOnlyMemory",
                "System.Lazy" => named.TypeArguments.Length == 1 ? "Lazy" : null,
                "System.Collections.Generic.KeyValuePair" => "KeyValuePair",
                "System.Collections.Generic.IComparer" => "Comparer",
                "System.Collections.Generic.IEnumerable" or "System.Collections.Generic.IReadOnlyList" or "System.Collections.Generic.IList"
                    or "System.Collections.Generic.ICollection" or "System.Collections.Generic.IReadOnlyCollection" => "Sequence",
                "System.Collections.Generic.IReadOnlyDictionary" or "System.Collections.Generic.IDictionary" => "Map",
                "System.Collections.Generic.ISet" or "System.Collections.Generic.IReadOnlySet" => "Set",
                _ => null,
            };
        }
    }
}
