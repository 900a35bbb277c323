<?php

use Behat\Behat\Context\Context;

/**
 * Step definitions of the example feature.
 */
class FeatureContext implements Context
{
    private $shown = 0;

    /**
     * @Given the calculator shows :value
     * @Then the calculator shows :value
     */
    public function theCalculatorShows($value)
    {
        if ($this->shown != $value) {
            throw new Exception("The calculator shows " . $this->shown . ", not " . $value . ".");
        }
    }

    /**
     * @When I add :first and :second
     */
    public function iAdd($first, $second)
    {
        $this->shown = $first + $second;
    }
}
