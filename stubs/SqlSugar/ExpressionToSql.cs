// Stand-in for the SqlSugar ORM: turns the lambda conditions and column lists the parts write into SQLite SQL,
// with every value bound as a parameter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace SqlSugar
{
    internal class ExpressionToSql
    {
        private readonly List<KeyValuePair<string, object>> _parameters;

        public ExpressionToSql(List<KeyValuePair<string, object>> parameters)
        {
            _parameters = parameters;
        }

        /// <summary>A condition: comparisons, &&, ||, !, bool columns, string and list methods, DateTime.Parse.</summary>
        public string Where(LambdaExpression lambda)
        {
            return Condition(lambda.Body);
        }

        /// <summary>Column names of x => x.A or x => new { x.A, x.B }; skipIgnored leaves out the members the entity marks IsIgnore.</summary>
        public static List<EntityColumn> Columns(LambdaExpression lambda, bool skipIgnored = false)
        {
            var body = StripConvert(lambda.Body);
            var members = body is NewExpression n ? n.Arguments.Select(StripConvert) : new[] { body };
            if (skipIgnored)
                members = members.Where(m => !(m is MemberExpression me && me.Member.GetCustomAttribute<SugarColumnAttribute>()?.IsIgnore == true));
            return members.Select(m => m is MemberExpression me && me.Expression is ParameterExpression p
                    ? EntityInfo.Get(p.Type).Column(me.Member)
                    : throw new NotSupportedException("Not a column: " + m)).ToList();
        }

        private string Condition(Expression e)
        {
            e = StripConvert(e);
            if (!DependsOnParameter(e))
                return Equals(Evaluate(e), true) ? "1=1" : "1=0";
            if (e is MemberExpression || e is ParameterExpression)
                return Sql(e) + " = 1";
            return Sql(e);
        }

        private string Sql(Expression e)
        {
            e = StripConvert(e);
            if (!DependsOnParameter(e))
                return SqlParameters.Add(_parameters, Evaluate(e));
            switch (e)
            {
                case BinaryExpression b:
                    return Binary(b);
                case UnaryExpression u when u.NodeType == ExpressionType.Not:
                    return "NOT (" + Condition(u.Operand) + ")";
                case MemberExpression m:
                    return Member(m);
                case MethodCallExpression c:
                    return Call(c);
            }
            throw new NotSupportedException("Expression not supported: " + e);
        }

        private string Binary(BinaryExpression b)
        {
            switch (b.NodeType)
            {
                case ExpressionType.AndAlso:
                    return "(" + Condition(b.Left) + " AND " + Condition(b.Right) + ")";
                case ExpressionType.OrElse:
                    return "(" + Condition(b.Left) + " OR " + Condition(b.Right) + ")";
            }
            var nullSide = IsNull(b.Right) ? b.Left : IsNull(b.Left) ? b.Right : null;
            if (nullSide != null && (b.NodeType == ExpressionType.Equal || b.NodeType == ExpressionType.NotEqual))
                return Sql(nullSide) + (b.NodeType == ExpressionType.Equal ? " IS NULL" : " IS NOT NULL");
            string op;
            switch (b.NodeType)
            {
                case ExpressionType.Equal: op = " = "; break;
                case ExpressionType.NotEqual: op = " <> "; break;
                case ExpressionType.LessThan: op = " < "; break;
                case ExpressionType.LessThanOrEqual: op = " <= "; break;
                case ExpressionType.GreaterThan: op = " > "; break;
                case ExpressionType.GreaterThanOrEqual: op = " >= "; break;
                // Arithmetic such as x.A + 1 or x.B * 2 throws NotSupportedException in this stub,
                // unlike SqlSugar, which turns these operators into SQL.
                default: throw new NotSupportedException("Operator not supported: " + b.NodeType);
            }
            return "(" + Sql(b.Left) + op + Sql(b.Right) + ")";
        }

        private string Member(MemberExpression m)
        {
            if (m.Expression is ParameterExpression p)
                return SqlParameters.Quote(EntityInfo.Get(p.Type).Column(m.Member).Name);
            if (Nullable.GetUnderlyingType(m.Expression.Type) != null)
            {
                if (m.Member.Name == "Value") return Sql(m.Expression);
                if (m.Member.Name == "HasValue") return Sql(m.Expression) + " IS NOT NULL";
            }
            // Other members, such as a string's Length or a DateTime's Year or Date, throw here,
            // where SqlSugar translates many of them into SQL functions.
            throw new NotSupportedException("Member not supported: " + m);
        }

        private string Call(MethodCallExpression c)
        {
            var name = c.Method.Name;
            if (c.Method.DeclaringType == typeof(string))
            {
                switch (name)
                {
                    case "Contains": return "(" + Sql(c.Object) + " LIKE '%' || " + Sql(c.Arguments[0]) + " || '%')";
                    case "StartsWith": return "(" + Sql(c.Object) + " LIKE " + Sql(c.Arguments[0]) + " || '%')";
                    case "EndsWith": return "(" + Sql(c.Object) + " LIKE '%' || " + Sql(c.Arguments[0]) + ")";
                    case "Equals" when c.Object != null: return "(" + Sql(c.Object) + " = " + Sql(c.Arguments[0]) + ")";
                    case "Equals": return "(" + Sql(c.Arguments[0]) + " = " + Sql(c.Arguments[1]) + ")";
                    case "IsNullOrEmpty": return "(" + Sql(c.Arguments[0]) + " IS NULL OR " + Sql(c.Arguments[0]) + " = '')";
                    case "IsNullOrWhiteSpace": return "(" + Sql(c.Arguments[0]) + " IS NULL OR TRIM(" + Sql(c.Arguments[0]) + ") = '')";
                    case "ToUpper": return "UPPER(" + Sql(c.Object) + ")";
                    case "ToLower": return "LOWER(" + Sql(c.Object) + ")";
                    case "Trim": return "TRIM(" + Sql(c.Object) + ")";
                }
            }
            if (name == "ToString" && c.Arguments.Count == 0)
                return "CAST(" + Sql(c.Object) + " AS TEXT)";
            if (name == "Parse" && c.Method.DeclaringType == typeof(DateTime) && c.Arguments.Count == 1)
                return "DATETIME(" + Sql(c.Arguments[0]) + ")";
            if (name == "Contains")
            {
                // list.Contains(x.Col) or Enumerable.Contains(list, x.Col): an IN list.
                var source = c.Object ?? c.Arguments[0];
                var item = c.Arguments[c.Arguments.Count - 1];
                if (!DependsOnParameter(source) && typeof(IEnumerable).IsAssignableFrom(source.Type))
                {
                    var names = ((IEnumerable)Evaluate(source) ?? new object[0]).Cast<object>()
                        .Select(v => SqlParameters.Add(_parameters, v)).ToList();
                    return names.Count == 0 ? "1=0" : "(" + Sql(item) + " IN (" + string.Join(",", names) + "))";
                }
            }
            // SqlFunc helpers and any method not matched above throw in this stub, while SqlSugar
            // translates SqlFunc and many more .NET methods into SQL.
            throw new NotSupportedException("Method not supported: " + c);
        }

        private static bool IsNull(Expression e)
        {
            return !DependsOnParameter(e) && Evaluate(e) == null;
        }

        private static Expression StripConvert(Expression e)
        {
            while (e is UnaryExpression u && (u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked || u.NodeType == ExpressionType.Quote))
                e = u.Operand;
            return e;
        }

        private static object Evaluate(Expression e)
        {
            if (e is ConstantExpression k) return k.Value;
            if (e is MemberExpression m && (m.Expression == null || m.Expression is ConstantExpression))
            {
                var target = (m.Expression as ConstantExpression)?.Value;
                if (m.Member is FieldInfo f) return f.GetValue(target);
                if (m.Member is PropertyInfo p) return p.GetValue(target);
            }
            return Expression.Lambda(e).Compile().DynamicInvoke();
        }

        private static bool DependsOnParameter(Expression e)
        {
            var finder = new ParameterFinder();
            finder.Visit(e);
            return finder.Found;
        }

        private class ParameterFinder : ExpressionVisitor
        {
            public bool Found;

            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found = true;
                return node;
            }

            protected override Expression VisitLambda<T>(Expression<T> node)
            {
                return node;
            }
        }
    }
}
