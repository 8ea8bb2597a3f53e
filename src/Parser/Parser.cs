/*
 * Turns a formula text in one variable T into a tree of nodes and evaluates that tree for a given
 * argument. Parse strips spaces and uppercases the text, then Parse1 to Parse6 descend by
 * precedence. Each level splits at the rightmost operator of its own kind outside brackets, or
 * passes the whole text to the next level down. Calc on the root recurses through Operation and
 * Function nodes and hands the same Param to every Parameter leaf. Input that no level accepts
 * raises ParseException.
 */
using System;
using System.Windows.Forms;


namespace MK71.Parser
{
//Базовый класс для узлов дерева разбора
abstract class Node
{
    /// <summary>
    /// Evaluates the subtree for argument Param; each node passes Param unchanged to its children.
    /// </summary>
    abstract public double Calc(double Param);
}

class Value : Node //Константа, листовой узел дерева
{
    double val;
    public Value(double Val)
    {
        val = Val;
    }
    public override double Calc(double Param)
    {
        return val;
    }
}

class Parameter : Node //Аргмент, листовой узел дерева
{
    public Parameter() { }
    public override double Calc(double Param)
    {
        return Param;
    }
}

class Operation : Node //Бинарная операция, внутренний узел дерева
{
    public enum TOperationType { otPlus, otMinus, otMultiplier, otDivider }; //операции
    TOperationType operationType; //Тип операции
    Node left, right; //Левый и правый операнды

    public Operation(TOperationType OperationType, Node Left, Node Right)
    {
        operationType = OperationType;
        left = Left;
        right = Right;
    }

    //вычисление значения
    public override double Calc(double Param)
    {
        // Both operands are evaluated on every call. Division by zero follows double rules and
        // yields infinity or NaN rather than throwing.
        switch (operationType)
        {
            case TOperationType.otPlus:
                return left.Calc(Param) + right.Calc(Param);
            case TOperationType.otMinus:
                return left.Calc(Param) - right.Calc(Param);
            case TOperationType.otMultiplier:
                return left.Calc(Param) * right.Calc(Param);
            case TOperationType.otDivider:
                return left.Calc(Param) / right.Calc(Param);
        }
        // Reached only for an enum value outside the four listed.
        throw (new Exception("Неизвестный тип операции"));
    }
}

class Function : Node //функция, внутренний узел дерева
{
    public enum TFunctionType { ftSin, ftCos }; //функции
    TFunctionType functionType; //Тип функции
    Node operand; //Операнд

    public Function(TFunctionType FunctionType, Node Operand)
    {
        functionType = FunctionType;
        operand = Operand;
    }

    //вычисление значения
    public override double Calc(double Param)
    {
        switch (functionType)
        {
            case TFunctionType.ftSin:
                return Math.Sin(operand.Calc(Param));
            case TFunctionType.ftCos:
                return Math.Cos(operand.Calc(Param));
        }
        throw (new Exception("Неизвестный тип функции"));
    }
}

//Исключение, выбрасываемое при ошибках разбора
class ParseException : Exception
{
    public ParseException(string message) : base(message) { }
}

//Разборщик математических выражений
abstract class MathExpressionParser
{
/*
 * Рекурсивный спуск
 * 
 * Нетерминалы:
 * 0 - Know D Parameter
 * 1 - E1 +|- E2 E1|E2
 * 2 - E2 *|/ E3 E2|E3
 * 3 - E3 Sin|Cos E4 E3|E4
 * 4 - E4 (E1) E1|E5
 * 5 - E5 Param|E6
 * 6 - E6 Value|Eps
 */
    static Node Parse6(string S) //Know + D 
    {
        // An empty piece becomes 0, so "-5" parses as 0-5: Parse1 splits at '-' and its empty left
        // side falls through every level to this branch.
        if (S.Length == 0)
        {
            return new Value(0);
        }
        double d;
        // TryParse follows the current culture, so the decimal separator accepted depends on the
        // system settings.
        if (double.TryParse(S, out d)) 
        {
            return new Value(d);
        }
        throw new ParseException("Неизвестная конструкция '" + S + "'.");
    }
    static Node Parse5(string S) //Parameter + Know + D
    {
        // The text was uppercased in Parse, so both "t" and "T" reach here as "T".
        if (S == "T")
        {
            return (new Parameter());
        }
        return Parse6(S);
    }

    static Node Parse4(string S)
    {
        if (S.Length == 0)
        {
            return Parse6(S);
        }
        // This unwraps a piece only when it both starts and ends with a bracket, and the inside is
        // parsed again from the lowest precedence.
        if ((S[0] == '(') && (S[S.Length - 1] == ')'))
        {
            return Parse1(S.Substring(1, S.Length - 2));
        }
        return Parse5(S);
    }

    static Node Parse3(string S)
    {
        // The function name must start the piece. The rest after the three letters is parsed at
        // Parse4, so "SIN(T)" and "SINT" are both accepted.
        if (S.IndexOf("SIN") == 0)
        {
            return new Function(Function.TFunctionType.ftSin, Parse4(S.Substring(3, S.Length - 3)));
        }
        if (S.IndexOf("COS") == 0)
        {
            return new Function(Function.TFunctionType.ftCos, Parse4(S.Substring(3, S.Length - 3)));
        }
        return Parse4(S);
    }
    static Node Parse2(string S)
    {
        int BracketsLevel = 0; //Уровень вложения скобок
        // Scanning from the right finds the last '*' or '/' outside brackets, so the left part
        // recurses here and the chain groups to the left: "8/4/2" gives (8/4)/2 = 1.
        for (int i = S.Length - 1; i >= 0; i--)
        {
            switch (S[i])
            {
                case ')':
                    BracketsLevel++;
                    break;
                case '(':
                    BracketsLevel--;
                    // From the right, ')' raises the level and '(' lowers it, so a negative level
                    // means a '(' with no ')' after it.
                    if (BracketsLevel < 0) throw (new ParseException ("Для открывающей скобки не найдена закрывающая."));
                    break;
                case '*':
                    if (BracketsLevel == 0)
                    {
                        return new Operation(Operation.TOperationType.otMultiplier, Parse2(S.Substring(0, i)), Parse3(S.Substring(i + 1, S.Length - i - 1)));
                    }
                    break;
                case '/':
                    if (BracketsLevel == 0)
                    {
                        return new Operation(Operation.TOperationType.otDivider, Parse2(S.Substring(0, i)), Parse3(S.Substring(i + 1, S.Length - i - 1)));
                    }
                    break;
            }
        }
        // A positive level left after the whole scan means a ')' never matched an opening bracket.
        if (BracketsLevel != 0) throw (new ParseException("Для закрывающей скобки не найдена открывающая."));
        return Parse3(S);
    }

    static Node Parse1(string S)
    {
        int BracketsLevel = 0; //Уровень вложения скобок
        // Same right-to-left scan as Parse2 for '+' and '-': "8-3-2" becomes Operation(minus,
        // Parse1("8-3"), Parse2("2")) = (8-3)-2 = 3.
        for (int i = S.Length - 1; i >= 0; i--)
        {
            switch (S[i])
            {
                case ')':
                    BracketsLevel++;
                    break;
                case '(':
                    BracketsLevel--;
                    if (BracketsLevel < 0) throw (new ParseException("Для открывающей скобки не найдена закрывающая."));
                    break;
                case '+':
                    if (BracketsLevel == 0)
                    {
                        return new Operation(Operation.TOperationType.otPlus, Parse1(S.Substring (0, i)), Parse2(S.Substring(i + 1, S.Length - i - 1)));
                    }
                    break;
                case '-':
                    if (BracketsLevel == 0)
                    {
                        return new Operation(Operation.TOperationType.otMinus, Parse1(S.Substring(0, i)), Parse2(S.Substring(i + 1, S.Length - i - 1)));
                    }
                    break;
            }
        }
        if (BracketsLevel != 0) throw (new ParseException("Для закрывающей скобки не найдена открывающая."));
        return Parse2(S);
    }

    public static Node Parse(string S)
    {
        // Removing spaces first lets the keyword and bracket checks compare characters directly.
        return Parse1(S.Replace(" ", "").ToUpper());
    }
}
}
