/*
 * Builds show and require rules for eDocument fields and sections through a fluent chain that must
 * run in order: Show or Require, then If, then one comparison, then optionally And or Or followed
 * by another comparison. Show and Require create an ExpressionBuilder that owns one
 * ConditionCollection holding the output fields or pages. Every typed condition builder and
 * LogicalOperatorBuilder made from that ExpressionBuilder adds its Condition inputs to that same
 * collection and changes its All flag. Where the collection is registered depends on the
 * ExpressionBuilder constructor: the document, the first field's parent section, or the pages'
 * SectionVisibleConditions. Require also offers count-based methods that build a RequireValidator
 * and add it to the first field's section.
 */
using eDocument.Controls;
using eDocument.Controls.Validators;
using eDocument.DOM;
using System;
using System.Linq;

// ReSharper disable VirtualMemberCallInContructor
// ReSharper disable RedundantNameQualifier

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Contains methods to conditionally show fields and sections on an eDocument.
    /// Validation can be set to require
    /// one or more fields under specific conditions.
    /// </summary>
    /// <example>
    /// <code lang="c#">
    /// var doc = new FormBuilder("example1.ecm");
    /// 
    /// doc.Form("sample")
    ///     .Section("Section")
    ///         .TextBox("box1").Caption("Box").End()
    ///         .Panel("panel1")
    ///             .TextBox("box2").Caption("Hidden Box 2").End()
    ///             .Panel("panel2")
    ///                 .TextBox("box3").Caption("Hidden Box 3").End()
    ///             .End()
    ///         .End()
    ///     .End();
    /// 
    /// // Whilst the box is not empty, the two panels will be visible. 
    /// Conditionally.Show(doc.Get["panel1"], doc.Get["panel2"])
    ///     .If(doc.Get["box1"]).IsNotEmpty();
    /// 
    /// doc.Save("example.ecm");
    /// </code>
    /// </example>
    public static class Conditionally
    {
        /// <summary>
        /// Stored on the ConditionCollection that each ExpressionBuilder creates, so every
        /// condition in one chain shares a single type.
        /// </summary>
        public enum ConditionType
        {
            /// <summary>
            /// Indicates that the output field to be controlled will
            /// be shown if the condition is met.
            /// </summary>
            Show,

            /// <summary>
            /// Indicates that the output field to be controlled will
            /// be required if the condition is met.
            /// </summary>
            Require
        }

        /// <summary>
        /// Static, so one value is shared by every builder. It is read only in the Field-based
        /// ExpressionBuilder constructor, at the moment Show or Require runs, so changing it later
        /// does not move collections that were already registered.
        /// </summary>
        public static Boolean AddConditionsToForm { get; set; }

        /// <summary>
        /// Rejects null and empty input before building. Registration then follows
        /// AddConditionsToForm: the first field's document when it is true, otherwise the first
        /// field's parent section.
        /// </summary>
        public static ExpressionBuilder Show(params Field[] fields)
        {
            if (fields == null) throw new ArgumentNullException(nameof(fields));
            if (fields.Length == 0) throw new ArgumentException("at least one field must be specified", nameof(fields));

            return new ExpressionBuilder(ConditionType.Show, fields);
        }

        /// <summary>
        /// Specifies that one or more fields will be shown
        /// when the condition is met.
        /// </summary>
        public static ExpressionBuilder Show(params IConditionable[] conditionOutput)
        {
            // Unlike the Field overload, this path ignores AddConditionsToForm and always
            // registers the collection on the parent document found among the outputs.
            if (conditionOutput == null) throw new ArgumentNullException(nameof(conditionOutput));
            if (conditionOutput.Length == 0) throw new ArgumentException("at least one field must be specified", nameof(conditionOutput));

            return new ExpressionBuilder(ConditionType.Show, conditionOutput);
        }

        /// <summary>
        /// The collection built here is not registered anywhere yet. It is attached to each page
        /// only when the first comparison runs in ConditionBuilder.AddCondition.
        /// </summary>
        public static ExpressionBuilder Show(params Section[] pages)
        {
            if (pages == null) throw new ArgumentNullException(nameof(pages));
            if (pages.Length == 0) throw new ArgumentException("at least one field must be specified", nameof(pages));

            return new ExpressionBuilder(ConditionType.Show, pages);
        }

        /// <summary>
        /// The InputField array is copied into a Field array so the Field-based ExpressionBuilder
        /// constructor is chosen with ConditionType.Require. That keeps OutField non-null and
        /// filled with InputFields, which CreateRequireValidator casts back.
        /// </summary>
        public static RequiredExpressionBuilder Require(params InputField[] fields)
        {
            if (fields == null) throw new ArgumentNullException(nameof(fields));
            if (fields.Length == 0) throw new ArgumentException("at least one field must be specified", nameof(fields));

            return new RequiredExpressionBuilder(fields.Cast<Field>().ToArray());
        }

        /// <summary>
        /// Holds the outputs and the shared ConditionCollection for one rule. Each If overload
        /// starts the first condition, and the returned builders keep a reference back here so
        /// later And or Or calls add to the same collection.
        /// </summary>
        public class ExpressionBuilder
        {
            /// <summary>
            /// Set only by the Section constructor and null otherwise. AddCondition checks it for
            /// null to decide whether to wire SectionVisibleConditions.
            /// </summary>
            public Section[] OutPages { get; }
            internal ConditionType ConditionType { get; }

            /// <summary>
            /// Null only after the Section constructor. The IConditionable constructor always sets
            /// an array, which may be empty if every output is a Section.
            /// </summary>
            internal Field[] OutField { get; }

            /// <summary>
            /// Returns the ConditionCollection used as controller for the conditions
            /// set up in this ConditionBuilder.
            /// </summary>
            public ConditionCollection ConditionCollection { get; }

            /// <summary>
            /// The parent document is taken from the first output that is a Field or a Section.
            /// Outputs of any other type are still added to the collection but cannot supply a
            /// parent. If no Field or Section is present, the constructor throws after the loop.
            /// </summary>
            internal ExpressionBuilder(ConditionType conditionType, params IConditionable[] conditionOutputs)
            {
                if (conditionOutputs == null) throw new ArgumentNullException(nameof(conditionOutputs));
                ConditionType = conditionType;

                // Starts in all-must-match mode. Only an Or call on LogicalOperatorBuilder
                // switches the whole collection to any-match.
                ConditionCollection = new ConditionCollection {All = true, ConditionType = conditionType};

                priroRo parentField = null;

                foreach (var conditionOutput in conditionOutputs)
                {
                    if (parentField == null)
                    {
                        // Once a parent has been found it is kept. Later outputs are added to the
                        // collection without being checked against it.
                        if (conditionOutput is Field) parentField = ((Field)conditionOutput).ParentEDocument;
                        else if (conditionOutput is Section) parentField = ((Section)conditionOutput).ParentEDocument;
                    }

                    ConditionCollection.AddConditionOutput(conditionOutput);
                }

                if (parentField == null) throw new ArgumentException("Unable to find parent form from conditionOutputs", nameof(conditionOutputs));

                // Registers the collection with the document before any condition is added, so it
                // is present even if If is never called.
                parentField.Conditions.Add(ConditionCollection);

                // Keeps only Field outputs. With only sections this is an empty array rather than
                // null, so AddCondition still takes the OutField branch.
                OutField = conditionOutputs.Where(x => x is Field).Cast<Field>().ToArray();
            }
            /// <summary>
            /// First() throws on an empty array, so callers must pass at least one field. Show and
            /// Require already check this.
            /// </summary>
            internal ExpressionBuilder(ConditionType conditionType, params Field[] fields)
            {
                if (fields == null) throw new ArgumentNullException(nameof(fields));
                ConditionType = conditionType;

                ConditionCollection = new ConditionCollection {All = true, ConditionType = conditionType};

                foreach (var field in fields)
                    ConditionCollection.AddConditionOutput(field);

                if (AddConditionsToForm)
                {
                    // Document-level registration, used when AddConditionsToForm is true at
                    // construction time.
                    fields.First().ParentEDocument.Conditions.Add(ConditionCollection);
                }
                else
                {
                    // Section-level registration uses only the first field's Parent, even when
                    // later fields sit in other sections.
                    Section parent = fields.First().Parent;
                    parent.AddConditionCollection(ConditionCollection);
                }
                OutField = fields;
            }

            /// <summary>
            /// Neither registers the collection nor sets OutField. Both happen, or not, later in
            /// AddCondition depending on OutPages.
            /// </summary>
            internal ExpressionBuilder(ConditionType conditionType, params Section[] pages)
            {
                ConditionType = conditionType;

                ConditionCollection = new ConditionCollection { All = true, ConditionType = conditionType };

                OutPages = pages;
            }

            /// <summary>
            /// Overload resolution uses the argument's static type. A TextBox held in an InputField
            /// variable therefore gets this plain builder, which offers only IsEmpty and
            /// IsNotEmpty.
            /// </summary>
            public ConditionBuilder If(InputField inputField)
            {
                if (inputField == null) throw new ArgumentNullException(nameof(inputField));

                return new ConditionBuilder(this, inputField);
            }
            public TextConditionBuilder If(TextBox text)
            {
                if (text == null) throw new ArgumentNullException(nameof(text));

                return new TextConditionBuilder(this, text);
            }
            public NumberConditionBuilder If(NumberBox number)
            {
                if (number == null) throw new ArgumentNullException(nameof(number));

                return new NumberConditionBuilder(this, number);
            }
            /// <summary>
            /// A DateBox gets a NumberConditionBuilder, so its comparisons take Int32 values.
            /// </summary>
            public NumberConditionBuilder If(DateBox date)
            {
                if (date == null) throw new ArgumentNullException(nameof(date));

                return new NumberConditionBuilder(this, date);
            }
            public ChoiceConditionBuilder If(MultipleChoiceControl choice)
            {
                if (choice == null) throw new ArgumentNullException(nameof(choice));

                return new ChoiceConditionBuilder(this, choice);
            }
            /// <summary>
            /// ParentField must be set because OptionConditionBuilder casts it to InputField and
            /// uses it as the field the condition reads.
            /// </summary>
            public OptionConditionBuilder If(FieldOption option)
            {
                if (option == null) throw new ArgumentNullException(nameof(option));
                if (option.ParentField == null) throw new ArgumentException("Option must be added to a choiceControl first.", nameof(option));

                return new OptionConditionBuilder(this, option);
            }
        }

        /// <summary>
        /// Always built with ConditionType.Require from InputFields through the Field-based base
        /// constructor. It adds count rules that produce a validator in addition to the condition
        /// collection.
        /// </summary>
        public class RequiredExpressionBuilder : ExpressionBuilder
        {
            internal RequiredExpressionBuilder(params Field[] field) : base(ConditionType.Require, field)
            {
            }

            /// <summary>
            /// Requires exactly one of two or more fields. For example, with fields a and b this
            /// yields FieldCount 1 with Match.Exact.
            /// </summary>
            public IValidator Either()
            {
                if (OutField == null || OutField.Length == 0)
                    throw new InvalidOperationException("No fields to set require condition on. You must specify two or more fields");

                if (OutField.Length == 1)
                    throw new InvalidOperationException("Only one field to set require condition on. You must specify two or more fields");

                return CreateRequireValidator(count: 1, match: RequireValidator.Match.Exact);
            }

            /// <summary>
            /// Checks run in order: no fields, one field, count equal to the field count, count
            /// larger, count below 1. With three fields, Exactly(2) passes, Exactly(3) and
            /// Exactly(4) throw, and Exactly(0) reaches the last check.
            /// </summary>
            public IValidator Exactly(int count)
            {
                if (OutField == null || OutField.Length == 0)
                    throw new InvalidOperationException("No fields to set require condition on. You must specify two or more fields");

                if (OutField.Length == 1)
                    throw new InvalidOperationException("Only one field to set require condition on. You must specify two or more fields");

                if (count == OutField.Length)
                    throw new ArgumentException("The given number of required fields is the same as the number of fields. " +
                                                "Simply set all fields as required to achieve the desired result.", nameof(count));
                if (count > OutField.Length)
                    throw new ArgumentException("The given number of required fields is larger than the number of fields. The validation will never be valid.", nameof(count));

                if (count < 1)
                    throw new ArgumentException("The number of fields to require must be a positive value (1 or more).", nameof(count));

                return CreateRequireValidator(count: count, match: RequireValidator.Match.Exact);
            }

            /// <summary>
            /// Uses the same guards as Exactly, so with three fields only AtLeast(1) and AtLeast(2)
            /// succeed.
            /// </summary>
            public IValidator AtLeast(int count)
            {
                if (OutField == null || OutField.Length == 0)
                    throw new InvalidOperationException("No fields to set require condition on. You must specify two or more fields");

                if (OutField.Length == 1)
                    throw new InvalidOperationException("Only one field to set require condition on. You must specify two or more fields");

                if (count == OutField.Length)
                    throw new ArgumentException("The given number of required fields is the same as the number of fields. " +
                                                "Simply set all fields as required to achieve the desired result.", nameof(count));
                if (count > OutField.Length)
                    throw new ArgumentException("The given number of required fields is larger than the number of fields. The validation will never be valid.", nameof(count));

                if (count < 1)
                    throw new ArgumentException("The number of fields to require must be a positive value (1 or more).", nameof(count));

                return CreateRequireValidator(count: count, match: RequireValidator.Match.AtLeast);
            }

            /// <summary>
            /// Uses the same guards as Exactly. With four fields, AtMost(1) to AtMost(3) are
            /// accepted.
            /// </summary>
            public IValidator AtMost(int count)
            {
                if (OutField == null || OutField.Length == 0)
                    throw new InvalidOperationException("No fields to set require condition on. You must specify two or more fields");

                if (OutField.Length == 1)
                    throw new InvalidOperationException("Only one field to set require condition on. You must specify two or more fields");

                if (count == OutField.Length)
                    throw new ArgumentException("The given number of required fields is the same as the number of fields. " +
                                                "Simply set all fields as required to achieve the desired result.", nameof(count));
                if (count > OutField.Length)
                    throw new ArgumentException("The given number of required fields is larger than the number of fields. The validation will never be valid.", nameof(count));

                if (count < 1)
                    throw new ArgumentException("The number of fields to require must be a positive value (1 or more).", nameof(count));

                return CreateRequireValidator(count: count, match: RequireValidator.Match.AtMost);
            }

            /// <summary>
            /// Each call creates and attaches a new validator, so calling two count methods on one
            /// builder adds two validators. Fields keep their OutField order, and the first one
            /// becomes the anchor.
            /// </summary>
            private IValidator CreateRequireValidator(int count, RequireValidator.Match match)
            {
                RequireValidator requireValidator = new RequireValidator
                {
                    FieldCount = count,
                    Compare = match,
                };

                InputField anchor = null;

                foreach (Field field in OutField)
                {
                    // Holds because Require only accepts InputFields before converting them to
                    // Field.
                    InputField inputField = (InputField)field;

                    if (anchor == null)
                        anchor = inputField;

                    requireValidator.Fields.Add(inputField);
                }

                // The validator is added as a field of the first field's parent section. The count
                // methods reject an empty OutField before reaching here, so the anchor is set on
                // those paths.
                anchor?.Parent.AddField(requireValidator);

                return requireValidator;
            }
        }

        /// <summary>
        /// Adds one Condition for CurrentInField to the ExpressionBuilder's shared collection. Each
        /// comparison method returns a LogicalOperatorBuilder over that same ExpressionBuilder.
        /// </summary>
        public class ConditionBuilder
        {
            internal InputField CurrentInField { get; set; }

            /// <summary>
            /// Both values are forwarded and read live from the ExpressionBuilder, so they match
            /// the constructor used: fields, pages, or an empty field array.
            /// </summary>
            internal Field[] OutField => ExpressionBuilder.OutField;
            internal Section[] OutPages => ExpressionBuilder.OutPages;
            /// <summary>
            /// Add conditions are added so that all parameters must
            /// return their expected values for the condition to be true.
            /// Parameters can be evaluated as any(returns "Any" if all false)
            /// by setting this property to false. This will cause one parameter
            /// to be evaluated as true for the conditional to be met.
            /// </summary>
            internal bool AllConditionsTrue { get; set; } = true;
            /// <summary>
            /// Shared with every builder in the chain. Subclasses pass it on when creating the next
            /// LogicalOperatorBuilder.
            /// </summary>
            protected ExpressionBuilder ExpressionBuilder { get; }

            internal ConditionBuilder(ExpressionBuilder expressionBuilder, InputField inputField)
            {
                ExpressionBuilder = expressionBuilder;
                CurrentInField = inputField;
            }

            /// <summary>
            /// No constructor sets both OutField and OutPages, so each call adds the condition
            /// once. If both were null, the condition would be built but not stored.
            /// </summary>
            internal void AddCondition(LogicalOperator logicalOperator, object conditionValue)
            {
                // The constructors take CurrentInField from an argument that the If, And and Or
                // methods have already null-checked.
                if (CurrentInField == null)
                    throw new InvalidOperationException("Invoke If() before setting conditions.");

                var condition = new Condition
                {
                    LogicalOperator = logicalOperator,
                    ConditionField = CurrentInField,
                    ConditionValue = conditionValue
                };
                if (OutField != null)
                {
                    ExpressionBuilder.ConditionCollection.AddConditionInput(condition);
                }
                if (OutPages != null)
                {
                    // A page receives the collection only if it has none yet. A page that already
                    // has SectionVisibleConditions keeps its own, and this rule's conditions are
                    // not attached to it.
                    ExpressionBuilder.ConditionCollection.AddConditionInput(condition);
                    foreach (var outPage in OutPages)
                    {
                        if (outPage.SectionVisibleConditions == null)
                            outPage.SectionVisibleConditions = ExpressionBuilder.ConditionCollection;
                    }
                }
            }

            /// <summary>
            /// Emptiness tests carry no value, so ConditionValue is stored as null.
            /// </summary>
            public LogicalOperatorBuilder IsEmpty()
            {
                AddCondition(LogicalOperator.IsEmpty, null);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder IsNotEmpty()
            {
                AddCondition(LogicalOperator.IsNotEmpty, null);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
        }

        /// <summary>
        /// T only fixes the argument type of IsEqualTo and IsNotEqualTo. The value is stored as an
        /// object in Condition.ConditionValue.
        /// </summary>
        public class ValueConditionBuilder<T> : ConditionBuilder
        {
            internal ValueConditionBuilder(ExpressionBuilder expressionBuilder,
                InputField inputField) : base(expressionBuilder, inputField)
            {
            }

            public LogicalOperatorBuilder IsEqualTo(T value)
            {
                AddCondition(LogicalOperator.Equals, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder IsNotEqualTo(T value)
            {
                AddCondition(LogicalOperator.DoesNotEqual, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
        }

        /// <summary>
        /// Adds string comparisons for a TextBox on top of equality and emptiness.
        /// </summary>
        public class TextConditionBuilder : ValueConditionBuilder<String>
        {
            internal TextConditionBuilder(ExpressionBuilder expressionBuilder,
                InputField inputField) : base(expressionBuilder, inputField)
            {
            }

            public LogicalOperatorBuilder Contains(String value)
            {
                // An empty string also throws ArgumentNullException, so none of the text
                // comparisons accept an empty value. The same holds for the five methods below.
                if (String.IsNullOrEmpty(value)) throw new ArgumentNullException(nameof(value));

                AddCondition(LogicalOperator.Contains, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder DoesNotContains(String value)
            {
                if (String.IsNullOrEmpty(value)) throw new ArgumentNullException(nameof(value));

                AddCondition(LogicalOperator.DoesNotContain, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder StartsWith(String value)
            {
                if (String.IsNullOrEmpty(value)) throw new ArgumentNullException(nameof(value));

                AddCondition(LogicalOperator.StartsWith, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder DoesNotStartWith(String value)
            {
                if (String.IsNullOrEmpty(value)) throw new ArgumentNullException(nameof(value));

                AddCondition(LogicalOperator.DoesNotStartWith, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder EndsWith(String value)
            {
                if (String.IsNullOrEmpty(value)) throw new ArgumentNullException(nameof(value));

                AddCondition(LogicalOperator.EndsWith, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder DoesNotEndWith(String value)
            {
                if (String.IsNullOrEmpty(value)) throw new ArgumentNullException(nameof(value));

                AddCondition(LogicalOperator.DoesNotEndWith, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder MatchesRegEx(System.Text.RegularExpressions.Regex regex)
            {
                if (regex == null) throw new ArgumentNullException(nameof(regex));

                // Only the pattern is stored, because Regex.ToString returns the pattern text.
                // RegexOptions set on the instance, such as IgnoreCase, are not carried into the
                // condition.
                AddCondition(LogicalOperator.MatchesReqex, regex.ToString());

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder DoesNotMatchRegEx(System.Text.RegularExpressions.Regex regex)
            {
                if (regex == null) throw new ArgumentNullException(nameof(regex));

                AddCondition(LogicalOperator.DoesNotMatchRegex, regex.ToString());

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
        }

        /// <summary>
        /// Maps the comparison methods to the IsBelow, EqualsOrIsBelow, IsAbove and EqualsOrIsAbove
        /// operators with Int32 values. If(DateBox) and And/Or(DateBox) return this builder too.
        /// </summary>
        public class NumberConditionBuilder : ValueConditionBuilder<Int32>
        {
            internal NumberConditionBuilder(ExpressionBuilder expressionBuilder,
                InputField inputField) : base(expressionBuilder, inputField)
            {
            }

            public LogicalOperatorBuilder IsLessThan(Int32 value)
            {
                AddCondition(LogicalOperator.IsBelow, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder IsLessThanOrEqual(Int32 value)
            {
                AddCondition(LogicalOperator.EqualsOrIsBelow, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder IsGreaterThan(Int32 value)
            {
                AddCondition(LogicalOperator.IsAbove, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder IsGreaterThanOrEqual(Int32 value)
            {
                AddCondition(LogicalOperator.EqualsOrIsAbove, value);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
        }

        /// <summary>
        /// Declares no members of its own, so it offers only IsEmpty and IsNotEmpty from
        /// ConditionBuilder.
        /// </summary>
        public class DateConditionBuilder : ConditionBuilder
        {
            internal DateConditionBuilder(ExpressionBuilder expressionBuilder,
                InputField inputField) : base(expressionBuilder, inputField)
            {
            }
        }

        /// <summary>
        /// Equality here compares the control against a FieldOption value through IsEqualTo and
        /// IsNotEqualTo.
        /// </summary>
        public class ChoiceConditionBuilder : ValueConditionBuilder<FieldOption>
        {
            internal ChoiceConditionBuilder(ExpressionBuilder expressionBuilder,
                InputField inputField) : base(expressionBuilder, inputField)
            {
            }
        }

        public class OptionConditionBuilder : ValueConditionBuilder<FieldOption>
        {
            /// <summary>
            /// Kept so IsSelected and IsNotSelected can compare the parent control against this
            /// option without the caller passing it again.
            /// </summary>
            private readonly FieldOption _option;
            /// <summary>
            /// The condition field is the option's parent control, not the option itself. The
            /// callers check that ParentField is non-null before this cast runs.
            /// </summary>
            internal OptionConditionBuilder(ExpressionBuilder expressionBuilder,
                FieldOption option) : base(expressionBuilder, (InputField)option.ParentField)
            {
                _option = option;
            }

            /// <summary>
            /// Selection is expressed as the parent control Equals this option. IsNotSelected below
            /// uses DoesNotEqual in the same way.
            /// </summary>
            public LogicalOperatorBuilder IsSelected()
            {
                AddCondition(LogicalOperator.Equals, _option);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }
            public LogicalOperatorBuilder IsNotSelected()
            {
                AddCondition(LogicalOperator.DoesNotEqual, _option);

                return new LogicalOperatorBuilder(ExpressionBuilder);
            }

        }

        /// <summary>
        /// Links conditions. Each And or Or method sets the single All flag on the shared
        /// collection and returns a fresh typed builder on the same ExpressionBuilder. Because All
        /// is one flag, the last link wins: If(a).IsEmpty().Or(b).IsEmpty().And(c).IsEmpty() ends
        /// with All true, so all three conditions must hold.
        /// </summary>
        public class LogicalOperatorBuilder
        {
            private readonly ExpressionBuilder _expressionBuilder;

            internal LogicalOperatorBuilder(ExpressionBuilder expressionBuilder)
            {
                _expressionBuilder = expressionBuilder;
            }

            /// <summary>
            /// Returns the shared collection itself, which holds every condition added so far in
            /// the chain.
            /// </summary>
            public ICondition Condition => _expressionBuilder.ConditionCollection;

            /// <summary>
            /// Adds a condition that must be met together with the previous condition.
            /// </summary>
            public ConditionBuilder And(InputField field)
            {
                if (field == null) throw new ArgumentNullException(nameof(field));

                // Sets all-must-match for the entire collection. This can undo an earlier Or in
                // the same chain.
                _expressionBuilder.ConditionCollection.All = true;

                return new ConditionBuilder(_expressionBuilder, field);
            }
            /// <summary>
            /// Adds a condition that must be met together with the previous condition.
            /// </summary>
            public TextConditionBuilder And(TextBox text)
            {
                if (text == null) throw new ArgumentNullException(nameof(text));

                _expressionBuilder.ConditionCollection.All = true;

                return new TextConditionBuilder(_expressionBuilder, text);
            }
            /// <summary>
            /// Adds a condition that must be met together with the previous condition.
            /// </summary>
            public NumberConditionBuilder And(NumberBox number)
            {
                if (number == null) throw new ArgumentNullException(nameof(number));

                _expressionBuilder.ConditionCollection.All = true;

                return new NumberConditionBuilder(_expressionBuilder, number);
            }
            /// <summary>
            /// Adds a condition that must be met together with the previous condition.
            /// </summary>
            public NumberConditionBuilder And(DateBox date)
            {
                if (date == null) throw new ArgumentNullException(nameof(date));

                _expressionBuilder.ConditionCollection.All = true;

                return new NumberConditionBuilder(_expressionBuilder, date);
            }
            /// <summary>
            /// Adds a condition that must be met together with the previous condition.
            /// </summary>
            public ChoiceConditionBuilder And(MultipleChoiceControl choice)
            {
                if (choice == null) throw new ArgumentNullException(nameof(choice));

                _expressionBuilder.ConditionCollection.All = true;

                return new ChoiceConditionBuilder(_expressionBuilder, choice);
            }
            /// <summary>
            /// Adds a condition that must be met together with the previous condition.
            /// </summary>
            public OptionConditionBuilder And(FieldOption option)
            {
                if (option == null) throw new ArgumentNullException(nameof(option));
                // Same requirement as If(FieldOption): ParentField becomes the condition field in
                // OptionConditionBuilder.
                if (option.ParentField == null) throw new ArgumentException("Option must be added to a choiceControl first.", nameof(option));

                _expressionBuilder.ConditionCollection.All = true;

                return new OptionConditionBuilder(_expressionBuilder, option);
            }

            /// <summary>
            /// Adds a condition on another field alongside the previous condition.
            /// </summary>
            public ConditionBuilder Or(InputField field)
            {
                // Clears All for the entire collection, so it becomes any-match, including
                // conditions added earlier.
                if (field == null) throw new ArgumentNullException(nameof(field));

                _expressionBuilder.ConditionCollection.All = false;

                return new ConditionBuilder(_expressionBuilder, field);
            }
            /// <summary>
            /// Adds a condition on another field alongside the previous condition.
            /// </summary>
            public TextConditionBuilder Or(TextBox text)
            {
                if (text == null) throw new ArgumentNullException(nameof(text));

                // As with every Or overload, this switches the whole collection to any-match, not
                // just this link.
                _expressionBuilder.ConditionCollection.All = false;

                return new TextConditionBuilder(_expressionBuilder, text);
            }
            /// <summary>
            /// Adds a condition on another field alongside the previous condition.
            /// </summary>
            public NumberConditionBuilder Or(NumberBox number)
            {
                if (number == null) throw new ArgumentNullException(nameof(number));

                _expressionBuilder.ConditionCollection.All = false;

                return new NumberConditionBuilder(_expressionBuilder, number);
            }
            /// <summary>
            /// Adds a condition on another field alongside the previous condition.
            /// </summary>
            public NumberConditionBuilder Or(DateBox date)
            {
                if (date == null) throw new ArgumentNullException(nameof(date));

                _expressionBuilder.ConditionCollection.All = false;

                return new NumberConditionBuilder(_expressionBuilder, date);
            }
            /// <summary>
            /// Adds a condition on another field alongside the previous condition.
            /// </summary>
            public ChoiceConditionBuilder Or(MultipleChoiceControl choice)
            {
                if (choice == null) throw new ArgumentNullException(nameof(choice));

                _expressionBuilder.ConditionCollection.All = false;

                return new ChoiceConditionBuilder(_expressionBuilder, choice);
            }
            /// <summary>
            /// Adds a condition on another field alongside the previous condition.
            /// </summary>
            public OptionConditionBuilder Or(FieldOption option)
            {
                if (option == null) throw new ArgumentNullException(nameof(option));
                // Checked before All is changed, so a rejected option leaves the collection's mode
                // untouched.
                if (option.ParentField == null) throw new ArgumentException("Option must be added to a choiceControl first.", nameof(option));

                _expressionBuilder.ConditionCollection.All = false;

                return new OptionConditionBuilder(_expressionBuilder, option);
            }
        }
    }
}
