using System;

namespace SYNOLIO.Utilities {
    /// <summary>
    /// Curve fitting class
    /// </summary>
    public class CurveFit {
        /// <summary>
        /// These are the parameters in the curve fit to be determined
        /// </summary>
        private double[] _xValues;
        private double[] _origXValues;
        private double[] _yValues;
        private double[] _origYValues;
        private double[] _curveFitted;
        private FitType _fitType;
        private double _a;
        private double _b;
        private double _r2;
        /// <summary>
        /// Convert the input x,y values and fit the curve
        /// </summary>
        public CurveFit(double[] xValues, double[] yValues, FitType fit) {
            // The arrays are kept by reference; SortSeries sorts copies, so the caller's
            // arrays keep their original order.
            _origXValues=xValues;
            _origYValues=yValues;
            _fitType=(fit==FitType.LeastSquare) ? FitType.Linear : fit;
            // Sorting must precede fitting because fits are computed on the sorted copies and the
            // fitted values follow sorted x order.
            SortSeries();
            _curveFitted=CalculateCurveFit();
        }
        /// <summary>
        /// Return fitting parameter a
        /// </summary>
        public double a {
            get {
                return _a;
            }
        }
        /// <summary>
        /// Return fitting parameter b
        /// </summary>
        public double b {
            get {
                return _b;
            }
        }
        /// <summary>
        /// Return sample coefficient r2, that does with accuracy fitting
        /// </summary>
        public double r2 {
            get {
                return _r2;
            }
        }
        /// <summary>
        /// Element values from the x-axis, in the original non-sorted order
        /// </summary>
        public double[] xValues {
            get {
                return _origXValues;
            }
            set {
                _origXValues=value;
            }
        }
        /// <summary>
        /// Element values from the y-axis, in the original non-sorted order
        /// </summary>
        public double[] yValues {
            get {
                return _origYValues;
            }
            set {
                _origYValues=value;
            }
        }
        /// <summary>
        /// Element values from the x-axis, in seqeunced order
        /// </summary>
        public double[] SortedXValues {
            get {
                return _xValues;
            }
            set {
                _xValues=value;
            }
        }
        /// <summary>
        /// Element values from the y-axis, in sequenced order
        /// </summary>
        public double[] SortedYValues {
            get {
                return _yValues;
            }
            set {
                _yValues=value;
            }
        }
        /// <summary>
        /// Curve equation as a string. Depending upon the curve fit type, the string will return:
        /// 1) Linear: y = {a} + {b}*x
        /// 2) Exponential: y = {a}*exp({b}*x)
        /// 3) Logarithmic: y = {a} + {b}*ln(x)
        /// 4) Power Law: y = {a} * x^{b}
        /// </summary>
        public string FitFormula {
            get {
                string formula=string.Empty;
                switch(_fitType) {
                    // The 0.00## format always shows two decimals and at most four.
                    case FitType.Exponential: formula=string.Format("y = {0:0.00##} * exp({1:0.00##}x)", _a, _b); break;
                    case FitType.Linear:
                        formula=string.Format("y = {0:0.00##} + {1:0.00##}x", _a, _b);
                        // A negative slope is written with a minus sign instead of "+ -".
                        if(_b<0) {
                            formula=string.Format("y = {0:0.00##} - {1:0.00##}x", _a, Math.Abs(_b));
                        }
                        break;
                    case FitType.Logarithmic:
                        formula=string.Format("y = {0:0.00##} + {1:0.00##}*ln(x)", _a, _b);
                        if(_b<0) {
                            formula=string.Format("y = {0:0.00##} - {1:0.00##}*ln(x)", _a, Math.Abs(_b));
                        }
                        break;
                    case FitType.Power: formula=string.Format("y = {0:0.00##} * x^{1:0.00##}", _a, _b); break;
                    default: break;
                }
                return formula;
            }
        }
        /// <summary>
        /// Sort the data. Copy the original x and y values into another set of x's and y's and sort these in ascending order of the x-values
        /// </summary>
        private void SortSeries() {
            int count=_origXValues.Length;
            // When x and y differ in length, only the shorter count of pairs is sorted and used.
            if(_origYValues.Length<count) {
                count=_origYValues.Length;
            }

            double[] temp1=(double[])_origXValues.Clone();
            double[] temp2=(double[])_origYValues.Clone();
            // Sorts x ascending and moves each y with its x, so pairs stay matched.
            Array.Sort(temp1, temp2, 0, count);
            _xValues=new double[count];
            _yValues=new double[count];
            for(int i=0; i<count; i++) {
                _xValues[i]=temp1[i];
                _yValues[i]=temp2[i];
            }
        }
        /// <summary>
        /// Best fit using 'least squares' method, for the straight-line case. In essence, we need to determine
        /// coefficients a and b for the equation: y = a + bx, such that (y - a - bx)**2 is a minimum. This requires first
        /// determining the partial derivatives with respect to a and b, setting them equal to zero to find the function extrema
        /// and then solving the resulting linear equations
        ///
        /// The equations for LeastSquares with out the exponent are included below. The equations just compute the common
        /// elements required for the separate linear, exponential, logarithmic, and power curve fits.
        /// a = (Sy(Sx**2) - SxSxy)/(/n(Sx**2) - Sx**2)
        /// b = (nSxy - SxSy)/(n(Sx**2) - Sx**2)
        /// r**2 = [Sxy - SxSy/n]**2 / [(Sx**2 - Sx**2/n)(Sy**2 - Sy**2/n)]
        /// </summary>
        public static bool LeastSquares(double[] x, double[] y, ref double a, ref double b, ref double r2) {
            return true;
        }
        private void LeastSquares() {
            double leastSqX=0, leastSqY=0, sumXSq=0, sumYSq=0, sumXY=0, sum1=0, sum2=0;
            int count=_xValues.Length;
            if(_yValues.Length<_xValues.Length) {
                count=_yValues.Length;
            }

            for(int i=0; i<count; i++) {
                leastSqX+=_xValues[i];
                leastSqY+=_yValues[i];
                sumXSq+=_xValues[i]*_xValues[i];
                sumYSq+=_yValues[i]*_yValues[i];
                sumXY+=_xValues[i]*_yValues[i];
            }

            // With count 0 or all x equal, the denominator is zero and a and b become NaN or
            // infinity.
            _a=(sumXSq*leastSqY-leastSqX*sumXY)/(count*sumXSq-leastSqX*leastSqX);
            _b=(count*sumXY-leastSqX*leastSqY)/(count*sumXSq-leastSqX*leastSqX);
            // r2 is the squared correlation, between 0 and 1. Example: points (1,2),(2,4),(3,6):
            // a=0, b=2, r2=1.
            sum1=sumXY-leastSqX*leastSqY/count;
            sum1=sum1*sum1;
            sum2=sumXSq-leastSqX*leastSqX/count;
            sum2=sum2*(sumYSq-leastSqY*leastSqY/count);
            // When all x or all y are equal r2 is left at its previous value, which is 0 for a new
            // instance.
            if(sum2!=0) {
                _r2=sum1/sum2;
            }
        }
        /// <summary>
        /// If the curve fit has not been determined, or an error occurs and the curve fit is 0 length, return a collection of Y values that are the same data as the Y values input
        /// </summary>
        /// <returns>double[] of y values</returns>
        public double[] GetCurveFit() {
            if((_curveFitted==null)||(_curveFitted.Length==0)) {
                // The result is assigned to _curveFitted inside CalculateCurveFit, so ignoring the
                // return value still updates the field.
                CalculateCurveFit();
            }

            return _curveFitted;
        }
        /// <summary>
        /// Create and return a double[] for the curve fit. If the curve fit fails, return a double[] of 0 length
        /// </summary>
        private double[] CalculateCurveFit() {
            switch(_fitType) {
                case FitType.Linear:
                    _curveFitted=CreateLinearCurveFit();
                    break;
                case FitType.Exponential:
                    _curveFitted=CreateExponentialCurveFit();
                    break;
                case FitType.Logarithmic:
                    _curveFitted=CreateLogarithmicCurveFit();
                    break;
                case FitType.Power:
                    _curveFitted=CreatePowerLawCurveFit();
                    break;
                default:
                    break;
            }

            if(_curveFitted!=null) {
                return _curveFitted;
            }

            return new double[0];
        }
        /// <summary>
        /// Return the curve fit, using a new set of x and y values
        /// </summary>
        /// <param name="xValues"></param>
        /// <param name="yValues"></param>
        /// <returns></returns>
        public double[] GetCurveFit(double[] xValues, double[] yValues) {
            switch(_fitType) {
                case FitType.Linear:
                    _curveFitted=CreateLinearCurveFit(xValues, yValues);
                    break;
                case FitType.Exponential:
                    _curveFitted=CreateExponentialCurveFit(xValues, yValues);
                    break;
                case FitType.Logarithmic:
                    _curveFitted=CreateLogarithmicCurveFit(xValues, yValues);
                    break;
                case FitType.Power:
                    _curveFitted=CreatePowerLawCurveFit(xValues, yValues);
                    break;
                default:
                    break;
            }

            if(_curveFitted!=null) {
                return _curveFitted;
            }

            return new double[0];
        }
        /// <summary>
        /// Get X from Y
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public double GetX(double y) {
            switch(_fitType) {
                case FitType.Linear:
                    // Each inverse returns NaN where it would divide by zero; undefined fit types
                    // return -1, matching GetY.
                    if(b!=0) {
                        return (y-a)/b;
                    } else {
                        return double.NaN;
                    }
                case FitType.Exponential:
                    if((a!=0)&&(y!=0)&&(b!=0)) {
                        // Only defined when y/a is positive; otherwise Math.Log returns NaN.
                        return Math.Log(y/a)/b;
                    } else {
                        return double.NaN;
                    }
                case FitType.Logarithmic:
                    if(b!=0) {
                        return Math.Exp((y-a)/b);
                    } else {
                        return double.NaN;
                    }
                case FitType.Power:
                    if((a!=0)&&(b!=0)) {
                        // For y/a negative and non-integer 1/b, Math.Pow returns NaN.
                        return Math.Pow(y/a, 1/b);
                    } else {
                        return double.NaN;
                    }
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Get Y from X
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public double GetY(double x) {
            switch(_fitType) {
                case FitType.Linear:
                    return a+b*x;
                case FitType.Exponential:
                    return _a*Math.Exp(_b*x);
                case FitType.Logarithmic:
                    // Math.Log gives NaN for negative x and negative infinity for 0.
                    return _a+_b*Math.Log(x);
                case FitType.Power:
                    return _a*Math.Pow(x, _b);
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Used when we need to built a pure fit with a new set of fitting parameters, based on
        /// initial x and y coordinate set. This methos sorts new incoming series of x, y values.
        /// </summary>
        /// <param name="ixValues">initial series of x values</param>
        /// <param name="iyValues">initial series of y values</param>
        /// <returns>resulted curve representad as resulted set of y values</returns>
        private double[] CreateLinearCurveFit(double[] ixValues, double[] iyValues) {
            _origXValues=ixValues;
            _origYValues=iyValues;
            SortSeries();
            return CreateLinearCurveFit();
        }
        /// <summary>
        /// Linear Curve Fit, no separete x,y values. Use using old version of linear LS method.
        ///
        /// The equations for LeastSquares with out the exponent are included below. The equations below just compute the common
        /// elements required for the separate linear, exponential, logarithmic, and power curve fits.
        /// Linear Fit
        ///a = (Sy(Sx**2) - SxSxy) / (n(Sx**2) - (Sx)**2)
        ///b = (nSxy - SxSy) / (n(Sx**2) - (Sx)**2)
        /// </summary>
        private double[] CreateLinearCurveFit() {
            LeastSquares();
            int count=_xValues.Length;
            if(_yValues.Length<_xValues.Length) {
                count=_yValues.Length;
            }

            double[] lineValues=new double[count];
            for(int i=0; i<count; i++) {
                lineValues[i]=_a+_b*_xValues[i];
            }

            return lineValues;
        }
        /// <summary>
        /// Used when we need to built a pure fit with a new set of fitting parameters, based on
        /// initial x and y coordinate set. This methos sorts new incoming series of x, y values.
        /// </summary>
        /// <param name="ixValues">initial series of x values</param>
        /// <param name="iyValues">initial series of y values</param>
        /// <returns>resulted curve representad as resulted set of y values</returns>
        private double[] CreateExponentialCurveFit(double[] ixValues, double[] iyValues) {
            _origXValues=ixValues;
            _origYValues=iyValues;
            SortSeries();
            return CreateExponentialCurveFit();
        }
        /// <summary>
        /// Exponential Curve Fit. Y values are natural log'd to calculate, however the original Y values are maintained. First check
        /// to ensure that none of the Y values are <= 0. If any are, the curve fit fails and a 0 length double[] is returned.
        /// Use using old version of linear LS method.
        ///
        /// The equations for LeastSquares with out the exponent are included below. The equations below just compute the common
        /// elements required for the separate linear, exponential, logarithmic, and power curve fits.
        /// Linear Fit
        ///a = (Sy(Sx**2) - SxSxy) / (n(Sx**2) - (Sx)**2)
        ///b = (nSxy - SxSy) / (n(Sx**2) - (Sx)**2)
        /// </summary>
        private double[] CreateExponentialCurveFit() {
            // The fit works on ln(y) so that ln(y) = ln(a) + b·x is linear; _a from least squares
            // is ln(a), hence the Exp afterwards.
            double[] tempValues=_yValues;
            _yValues=new double[tempValues.Length];
            bool CurveFit=true;
            for(int i=0; i<tempValues.Length; i++) {
                // Any y <= 0 has no logarithm; the fit is abandoned and an all-zero array of the x
                // length is returned, and a and b keep earlier values.
                if(tempValues[i]<=0.0) {
                    CurveFit=false;
                    break;
                }

                _yValues[i]=Math.Log(tempValues[i]);
            }

            if(CurveFit) {
                LeastSquares();
                _a=Math.Exp(_a);
            }

            double[] yValues=new double[_xValues.Length];
            if(CurveFit) {
                for(int i=0; i<_xValues.Length; i++) {
                    yValues[i]=_a*Math.Exp(_b*_xValues[i]);
                }
            }

            // Re-sorting rebuilds _xValues and _yValues from the originals, undoing the log
            // transform so later calls see raw data.
            SortSeries();
            return yValues;
        }
        /// <summary>
        /// Used when we need to built a pure fit with a new set of fitting parameters, based on
        /// initial x and y coordinate set. This methos sorts new incoming series of x, y values.
        /// </summary>
        /// <param name="ixValues">initial series of x values</param>
        /// <param name="iyValues">initial series of y values</param>
        /// <returns>resulted curve representad as resulted set of y values</returns>
        private double[] CreateLogarithmicCurveFit(double[] ixValues, double[] iyValues) {
            _origXValues=ixValues;
            _origYValues=iyValues;
            SortSeries();
            return CreateLogarithmicCurveFit();
        }
        /// <summary>
        /// Logarithmic Curve Fit. X values are natural log'd to calculate, however the original x values are maintained. First check
        /// to ensure that none of the X values are <= 0. If any are, the curve fit fails and a 0 length double[] is returned.
        ///
        /// The equations for LeastSquares with out the exponent are included below. The equations below just compute the common
        /// elements required for the separate linear, exponential, logarithmic, and power curve fits.
        /// Linear Fit
        ///a = (Sy(Sx**2) - SxSxy) / (n(Sx**2) - (Sx)**2)
        ///b = (nSxy - SxSy) / (n(Sx**2) - (Sx)**2)
        /// </summary>
        private double[] CreateLogarithmicCurveFit() {
            // The fit works on ln(x) so that y = a + b·ln(x) is linear in ln(x); a and b need no
            // back-transform.
            double[] tempValues=_xValues;
            _xValues=new double[tempValues.Length];
            bool CurveFit=true;
            for(int i=0; i<tempValues.Length; i++) {
                if(tempValues[i]<=0.0) {
                    CurveFit=false;
                    break;
                }

                _xValues[i]=Math.Log(tempValues[i]);
            }

            if(CurveFit) {
                LeastSquares();
            }

            double[] yValues=new double[_xValues.Length];
            if(CurveFit) {
                for(int i=0; i<tempValues.Length; i++) {
                    if(tempValues[i]<=0.0) {
                        CurveFit=false;
                        break;
                    }

                    yValues[i]=_a+_b*Math.Log(tempValues[i]);
                }
            }

            // A failed fit returns zeros rather than partially filled values.
            if(!CurveFit) {
                yValues=new double[_xValues.Length];
            }

            // Restores the untransformed x values after they were replaced by their logarithms.
            SortSeries();
            return yValues;
        }
        /// <summary>
        /// Used when we need to built a pure fit with a new set of fitting parameters, based on
        /// initial x and y coordinate set. This methos sorts new incoming series of x, y values.
        /// </summary>
        /// <param name="ixValues">initial series of x values</param>
        /// <param name="iyValues">initial series of y values</param>
        /// <returns>resulted curve representad as resulted set of y values</returns>
        private double[] CreatePowerLawCurveFit(double[] ixValues, double[] iyValues) {
            _origXValues=ixValues;
            _origYValues=iyValues;
            SortSeries();
            return CreatePowerLawCurveFit();
        }
        /// <summary>
        /// Power Law Curve Fit. X and Y values are natural log'd to calculate, however the original x and y values are maintained. First check
        /// to ensure that none of the X or Y values are <= 0. If any are, the curve fit fails and a 0 length double[] is returned.
        ///
        /// The equations for LeastSquares follow.
        /// Linear Fit
        ///a = (Sy(Sx**2) - SxSxy) / (n(Sx**2) - (Sx)**2)
        ///b = (nSxy - SxSy) / (n(Sx**2) - (Sx)**2)
        /// </summary>
        private double[] CreatePowerLawCurveFit() {
            // Both axes are logged so ln(y) = ln(a) + b·ln(x) is linear; _a is then exponentiated
            // back to a.
            double[] tempXValues=_xValues;
            double[] tempYValues=_yValues;
            _xValues=new double[tempXValues.Length];
            _yValues=new double[tempYValues.Length];
            bool CurveFit=true;
            for(int i=0; i<tempXValues.Length; i++) {
                if(tempXValues[i]<=0.0) {
                    CurveFit=false;
                    break;
                }

                _xValues[i]=Math.Log(tempXValues[i]);
            }

            // y values are only checked once all x are positive; any non-positive x or y abandons
            // the fit and returns zeros.
            if(CurveFit) {
                for(int i=0; i<tempYValues.Length; i++) {
                    if(tempYValues[i]<=0.0) {
                        CurveFit=false;
                        break;
                    }

                    _yValues[i]=Math.Log(tempYValues[i]);
                }
            }

            if(CurveFit) {
                LeastSquares();
                _a=Math.Exp(_a);
            }

            double[] yValues=new double[_xValues.Length];
            if(CurveFit) {
                for(int i=0; i<tempXValues.Length; i++) {
                    yValues[i]=_a*Math.Pow(tempXValues[i], _b);
                }
            }

            // Restores both untransformed series so the sorted properties again expose raw data.
            SortSeries();
            return yValues;
        }
    }
}
