/*
 * Checks MathExpressionParser through Calc, which parses an expression and evaluates it at the
 * argument t. It covers precedence, left grouping, brackets, unary minus, the functions, and the
 * ParseException messages.
 */
using System;
using MK71.Parser;
using Xunit;

namespace MK71.Tests
{
    public class ParserTests
    {
        static double Calc(string expression, double t = 0)
        {
            return MathExpressionParser.Parse(expression).Calc(t);
        }

        [Fact]
        public void PrecedenceAssociativityAndBrackets()
        {
            Assert.Equal(14, Calc("2+3*4"));
            // 8-3-2 gives 3 only when grouped as (8-3)-2; grouping from the right would give 7.
            // Likewise 8/4/2 gives 1 rather than 4.
            Assert.Equal(3, Calc("8-3-2"));
            Assert.Equal(1, Calc("8/4/2"));
            Assert.Equal(20, Calc("(2+3)*4"));
            Assert.Equal(-5, Calc("-5"));
        }

        [Fact]
        public void FunctionsAndTheArgument()
        {
            // The third argument is a precision of 9 digits, because sin and cos of a floating π
            // are not exactly 1 and -1; COS without brackets and t in lower case are accepted too.
            Assert.Equal(1, Calc("sin(T)", Math.PI / 2), 9);
            Assert.Equal(-1, Calc("COS T", Math.PI), 9);
            Assert.Equal(7, Calc("2 * t + 1", 3));
        }

        [Fact]
        public void ErrorsAreParseExceptions()
        {
            Assert.Equal("Для открывающей скобки не найдена закрывающая.", Assert.Throws<ParseException>(() => Calc("(2+3")).Message);
            Assert.Equal("Для закрывающей скобки не найдена открывающая.", Assert.Throws<ParseException>(() => Calc("2+3)")).Message);
            Assert.Equal("Неизвестная конструкция 'X'.", Assert.Throws<ParseException>(() => Calc("2+X")).Message);
        }
    }
}
