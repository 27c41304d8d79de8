using System;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// Utility class that implements equations for non-linear regression model
    /// calculations.
    /// </summary>
    public abstract class Equation : Entity
    {
        /// <summary>
        /// Evaluate the X for this equation.
        /// </summary>
        /// <param name="X">The X value to evaluate</param>
        /// <returns>The result of the evaluation.</returns>
        public abstract double Evaluate(double X);

        public Equation()
        {
        }

        /// <summary>
        /// Evaluate takes X exactly as given. It ignores XVariable and EquationType, so the caller
        /// must pass the right input.
        /// </summary>
        public virtual XVariable XVariable
        {
            get; set;
        }

        public virtual EquationType EquationType
        {
            get; set;
        }

        /// <summary>
        /// Not every subclass uses all four coefficients. An Evaluate ignores the ones its formula
        /// does not use.
        /// </summary>
        public virtual double A
        {
            get; set;
        }

        public virtual double B
        {
            get; set;
        }

        public virtual double C
        {
            get; set;
        }

        public virtual double D
        {
            get; set;
        }
    }


    /// <summary>
    /// Implements a non-linear rational function.
    /// Model=(a+bX)/(1+(-cx)+(d*X*X))
    /// </summary>
    /// <see cref="Equation" />
    public class RationalEquation : Equation
    {
        public RationalEquation() 
        {
        }

        #region Override Equation Methods
        public override double Evaluate(double X) {
            // The denominator is 1 - C*X + D*X*X. When it is zero, double division gives infinity
            // or NaN, not an exception. Example: A=1, B=2, C=1, D=0, X=0.5 gives 2/0.5 = 4.
            return (A + B * X) / (1 + -C * X + D * X * X);
        }
        #endregion
    }


    /// <summary>
    /// Implements a reciporocal quadratic equation.
    /// Model=1/(a+bX+(cX*X))
    /// </summary>
    /// <see cref="Equation" />
    public class ReciprocalQuadraticEquation : Equation
    {
        public ReciprocalQuadraticEquation() 
        {
        }

        #region Override Equation Methods
        public override double Evaluate(double X) {
            // When A + B*X + C*X*X is zero the result is infinity, not an exception. Example: A=1,
            // B=1, C=0, X=1 gives 0.5.
            return 1 / (A + B * X + C * X * X);
        }
        #endregion
    }


    /// <summary>
    /// Implements a gaussian equation.
    /// Model=A*exp(-((X - B)*(X - B)/(2 * C * C)))
    /// </summary>
    /// <see cref="Equation" />
    public class GaussianEquation : Equation
    {
        public GaussianEquation() 
        {
        }

        #region Override Equation Methods
        public override double Evaluate(double X) {
            // The peak is A at X=B. Example: A=2, B=0, C=1, X=0 gives 2. If C=0, the result is NaN
            // at X=B and 0 everywhere else.
            return A * Math.Exp(-Math.Pow(X - B, 2) / (2 * C * C));
        }
        #endregion
    }


    /// <summary>
    /// Implements a logistic equation.
    /// Model=A/(1+(b*exp(-cX)))
    /// </summary>
    /// <see cref="Equation" />
    public class LogisticEquation : Equation
    {
        public LogisticEquation() 
        {
        }

        #region Override Equation Methods
        public override double Evaluate(double X) {
            // At X=0 this gives A/(1+B). With C>0 it approaches A as X grows. Example: A=10, B=1,
            // X=0 gives 5.
            return A / (1 + B * Math.Exp(-C * X));
        }
        #endregion
    }


    /// <summary>
    /// Implements an exponential equation.
    /// Model=A * (1 - exp(-b * X))
    /// </summary>
    /// <see cref="Equation" />
    public class ExponentialEquation : Equation
    {
        public ExponentialEquation() 
        {
        }

        #region Override Equation Methods
        public override double Evaluate(double X) {
            // Always 0 at X=0. With B>0 it rises toward A as X grows.
            return A * (1 - Math.Exp(-B * X));
        }
        #endregion
    }


    /// <summary>
    /// Implements an mmf equation.
    /// <p>
    /// Model=(a*b+c*Math.Pow(X,d)/(b+Math.Pow(X,d))
    /// </p>
    /// </summary>
    /// <see cref="Equation" />
    public class MMFEquation : Equation
    {
        public MMFEquation() 
        {
        }

        #region Override Equation Methods
        public override double Evaluate(double X) {
            // Math.Pow returns NaN for a negative X with a non-integer D, and that NaN propagates.
            // At X=0 with D>0 the result is A*B/B = A.
            return (A * B + C * Math.Pow(X, D)) / (B + Math.Pow(X, D));
        }
        #endregion
    }


    /// <summary>
    /// Implements a non-linear gaussian equation.
    /// Model=A*exp(-((X - B)*(X - B)/C))
    /// </summary>
    /// <see cref="Equation" />
    public class Gussian2Equation : Equation
    {
        public Gussian2Equation() 
        {
        }

        #region Override Equation Methods
        public override double Evaluate(double X) {
            // This divides by C, not 2*C*C as GaussianEquation does, so coefficients don't carry
            // over between the two. GaussianEquation C=1 matches C=2 here.
            return A * Math.Exp(-Math.Pow(X - B, 2) / C);
        }
        #endregion
    }


    /// <summary>
    /// Implements an exponential equation with a shifted origin.
    /// Model=A * (B - exp(-C * X))
    /// </summary>
    /// <see cref="Equation" />
    public class Exponential2Equation : Equation
    {
        public Exponential2Equation() 
        {
        }

        #region Override Equation Methods
        public override double Evaluate(double X) {
            // At X=0 this gives A*(B-1). With C>0 it tends to A*B.
            return A * (B - Math.Exp(-C * X));
        }
        #endregion
    }
}
